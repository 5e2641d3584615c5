// Stand-in for the product's editor module (BribeRia.Editor.dll), which is a whole program of the
// product and is not rebuilt here. It keeps what the host gives it, tracks the open document by
// name and raises the events that the host's calls imply (stubs/HostedModule.cs holds the host
// menu handling); it shows and edits nothing.
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using BribeRia.Editor.Interfaces;
using BribeRia.Editor.Settings;

namespace BribeRia.Editor
{
    public class DocumentContextManager : BribeRia.Stubs.HostedModule, IDocumentContextManager
    {
        public event DocumentChangedDelegate OnDocumentChanged;
        public event DocumentClosedDelegate OnDocumentClosed;
        public event OnExitDelegate OnExit;
        public event SwitchScreenModeDelegate SwitchScreenMode;
        public event RefreshControlsDelegate RefreshControls;
        public event ClearControlsDelegate ClearControls;
        public event RefreshSecondaryControlsDelegate RefreshSecondaryControls;
        public event InitialisingStageDelegate InitialisingStage;

        UserSettings m_userSettings;
        string m_documentPath;
        ActiveWindow m_activeWindow = ActiveWindow.Primary;

        public bool AutoPrompt { get; set; }

        public ScreenMode CurrentScreenMode
        {
            get { return ScreenMode.Personal; }
        }

        /// <summary>
        /// Keeps the host window and settings, opens a document named in args, and reports
        /// initialisation complete (stage -1).
        /// </summary>
        public void Initialise(string[] args, Form parentControl, UserSettings userSettings)
        {
            m_application = parentControl;
            m_userSettings = userSettings;
            Command(args);
            if (InitialisingStage != null)
                InitialisingStage(-1, false, string.Empty);
        }

        public void OpenDocument(string fileName, bool readOnly)
        {
            m_documentPath = fileName;
            if (OnDocumentChanged != null)
                OnDocumentChanged(true, Path.GetFileName(fileName), EditMode.Default, false);
        }

        /// <summary>
        /// The host window is closing: the open document is closed; nothing is unsaved, so the
        /// close is never cancelled.
        /// </summary>
        public void Closing(CancelEventArgs e)
        {
            if (m_documentPath == null)
                return;
            string closed = m_documentPath;
            m_documentPath = null;
            if (OnDocumentClosed != null)
                OnDocumentClosed(closed);
            if (ClearControls != null)
                ClearControls(DisplayWindow.Any);
        }

        public override void Shutdown()
        {
            base.Shutdown();
            if (OnExit != null)
                OnExit();
        }

        public void OnSizeMove(bool entered)
        {
        }

        /// <summary>
        /// A command line names the document to open.
        /// </summary>
        public void Command(string[] args)
        {
            if (args != null && args.Length > 0)
                OpenDocument(args[0], false);
        }

        public void Command(string commandLine)
        {
            Command(commandLine.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries));
        }

        public void AddMenu(ToolStripMenuItem menuItem)
        {
            HostMenu.Items.Add(menuItem);
        }

        public void RemoveMenu(ToolStripMenuItem menuItem)
        {
            HostMenu.Items.Remove(menuItem);
        }

        public ToolStripItem[] GetToolBarMain(ImageList imageList)
        {
            return new ToolStripItem[0];
        }

        public ToolStripItem[] GetToolBarDocument(ImageList imageList)
        {
            return new ToolStripItem[0];
        }

        public ToolStripItem[] GetToolBarScreen2(ImageList imageList)
        {
            return new ToolStripItem[0];
        }

        public ToolStripItem[] GetStatusBar(ImageList imageList)
        {
            return new ToolStripItem[0];
        }

        /// <summary>
        /// Makes the window active and has the host refresh its controls.
        /// </summary>
        public bool SwitchContext(ActiveWindow activeWindow)
        {
            m_activeWindow = activeWindow;
            if (RefreshControls != null)
                RefreshControls(activeWindow == ActiveWindow.Secondary ? DisplayWindow.Secondary : DisplayWindow.Primary);
            return true;
        }

        /// <summary>
        /// The stand-in makes no edits, so there is nothing to undo or redo.
        /// </summary>
        public void Undo()
        {
        }

        public void Redo()
        {
        }
    }
}
