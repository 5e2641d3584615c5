// Stand-in for the product's web page manager module (BribeRia.SenseWeb.dll), which is another
// program of the product and is not rebuilt here. It keeps what the host gives it, adds menu items
// to the host's menu and says it is ready in the host's status label; it loads no pages.
using System;
using System.Windows.Forms;
using BribeRia.SenseWeb.Interface;

namespace BribeRia.SenseWeb
{
    public class WebpageManager : ISenseWeb
    {
        Form m_application;
        UserControl m_browser;
        UserControl m_controlPanel;
        ToolStripProgressBar m_progressBar;
        ToolStripStatusLabel m_statusLabel;

        public void Initialise(Form application, UserControl browser, UserControl controlPanel,
            ToolStripProgressBar toolStripProgressBar, ToolStripStatusLabel toolStripStatusLabel)
        {
            m_application = application;
            m_browser = browser;
            m_controlPanel = controlPanel;
            m_progressBar = toolStripProgressBar;
            m_statusLabel = toolStripStatusLabel;
            m_statusLabel.Text = "Web pages ready";
        }

        public void AddMenuItem(String menuName, ToolStripMenuItem menuItem)
        {
            BribeRia.Stubs.ModuleMenu.Add(m_application, menuName, menuItem);
        }

        /// <summary>
        /// Nothing is left open, so the module may always close.
        /// </summary>
        public bool Close()
        {
            return true;
        }

        public void Shutdown()
        {
            m_application = null;
            m_browser = null;
            m_controlPanel = null;
            m_progressBar = null;
            m_statusLabel = null;
        }
    }
}
