using System.ComponentModel;
using System.Windows.Forms;

namespace BribeRia.Editor.Interfaces {
    /// <summary>
    /// Interface to the Mega Main Control.
    /// </summary>
    public interface IDocumentContextManager {
        #region Events exposed

        /// <summary>
        /// Carries whether a document is open, its name, the edit mode and whether it has unsaved
        /// changes.
        /// </summary>
        event DocumentChangedDelegate OnDocumentChanged;
        
        event DocumentClosedDelegate OnDocumentClosed;
        
        event OnExitDelegate OnExit;
        
        event SwitchScreenModeDelegate SwitchScreenMode;
        
        event RefreshControlsDelegate RefreshControls;
        
        event ClearControlsDelegate ClearControls;
        
        event RefreshSecondaryControlsDelegate RefreshSecondaryControls;
        
        /// <summary>
        /// Stage -1 marks successful completion, 0 the final message and positive values the stage
        /// now starting; the failure flag and detail report a failed initialisation.
        /// </summary>
        event InitialisingStageDelegate InitialisingStage;

        #endregion

        #region Properties exposed

        /// <summary>
		/// Set indicating non-display of OpenDocument prompt
        /// </summary>
        bool AutoPrompt { get; set; }

        /// <summary>
        /// Indicates the current screen mode (eg Professional, Personal).
        /// </summary>
        ScreenMode CurrentScreenMode { get; }
        
        #endregion

        #region Methods exposed

        /// <summary>
        /// Called once before other members; the form is the host window the editor attaches to.
        /// </summary>
        void Initialise(string[] args, Form parentControl, BribeRia.Editor.Settings.UserSettings userSettings);
        
        void OpenDocument(string fileName, bool readOnly);
        
        /// <summary>
        /// Handlers may set Cancel on the arguments to stop the host window closing.
        /// </summary>
        void Closing(CancelEventArgs e);
        
        void Shutdown();
        
        void OnSizeMove(bool entered);
        
        /// <summary>
        /// Two overloads accept either split arguments or one unsplit command line.
        /// </summary>
        void Command(string[] args);
        
        void Command(string commandLine);
        
        void AddMenu(System.Windows.Forms.ToolStripMenuItem menuItem);

        void RemoveMenu(System.Windows.Forms.ToolStripMenuItem menuItem);

		/// <summary>
		/// Gets the toolbarmain menu items
		/// </summary>
		/// <param name="imageList">Imagelist from toolbar</param>
		ToolStripItem[] GetToolBarMain(ImageList imageList);

		/// <summary>
		/// Gets the toolbardocument menu items
		/// </summary>
		/// <param name="imageList">Imagelist from toolbar</param>
		ToolStripItem[] GetToolBarDocument(ImageList imageList);

		/// <summary>
		/// Gets the toolbarscreen2 menu items
		/// </summary>
		/// <param name="imageList">Imagelist from toolbar</param>
		ToolStripItem[] GetToolBarScreen2(ImageList imageList);

		/// <summary>
		/// Gets the statusbar items
		/// </summary>
		/// <param name="imageList">Imagelist from statusbar</param>
		ToolStripItem[] GetStatusBar(ImageList imageList);

        /// <summary>
		/// Switches the active context
        /// </summary>
        bool SwitchContext(ActiveWindow activeWindow);
        
        /// <summary>
        /// Undoes the last action.
        /// </summary>
        void Undo();
        
        /// <summary>
        /// Redoes the last undone action.
        /// </summary>
        void Redo();
        
        #endregion
    }
}
