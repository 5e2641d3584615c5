// Stand-in for the product's RSS reader module (BribeRia.SenseRss.dll), which is another program of
// the product and is not rebuilt here. It keeps what the host gives it and adds menu items to the
// host's menu; it reads no feeds.
using System.Windows.Forms;
using BribeRia.SenseRss.Interface;

namespace BribeRia.SenseRss
{
    public class RssManager : ISenseRss
    {
        Form m_application;
        UserControl m_browser;
        UserControl m_controlPanel;

        public void Initialise(Form application, UserControl browser, UserControl controlPanel)
        {
            m_application = application;
            m_browser = browser;
            m_controlPanel = controlPanel;
        }

        public void AddMenuItem(string menuName, ToolStripMenuItem menuItem)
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
        }
    }
}
