// Stand-in for the product's web page manager module (BribeRia.SenseWeb.dll), which is another
// program of the product and is not rebuilt here. It keeps what the host gives it, adds menu items
// to the host's menu (stubs/HostedModule.cs) and says it is ready in the host's status label; it
// loads no pages.
using System.Windows.Forms;
using BribeRia.SenseWeb.Interface;

namespace BribeRia.SenseWeb
{
    public class WebpageManager : BribeRia.Stubs.HostedModule, ISenseWeb
    {
        ToolStripProgressBar m_progressBar;
        ToolStripStatusLabel m_statusLabel;

        public void Initialise(Form application, UserControl browser, UserControl controlPanel,
            ToolStripProgressBar toolStripProgressBar, ToolStripStatusLabel toolStripStatusLabel)
        {
            Initialise(application, browser, controlPanel);
            m_progressBar = toolStripProgressBar;
            m_statusLabel = toolStripStatusLabel;
            m_statusLabel.Text = "Web pages ready";
        }

        public override void Shutdown()
        {
            base.Shutdown();
            m_progressBar = null;
            m_statusLabel = null;
        }
    }
}
