// Part of the module stand-ins (stubs/SenseRss, SenseWeb, Editor): what they share as modules
// hosted in a form of the host program.
using System.Linq;
using System.Windows.Forms;

namespace BribeRia.Stubs
{
    public abstract class HostedModule
    {
        protected Form m_application;
        protected UserControl m_browser;
        protected UserControl m_controlPanel;

        /// <summary>
        /// The host form's menu strip: its MainMenuStrip, else the first MenuStrip it holds.
        /// </summary>
        protected MenuStrip HostMenu
        {
            get { return m_application.MainMenuStrip ?? m_application.Controls.OfType<MenuStrip>().First(); }
        }

        public void Initialise(Form application, UserControl browser, UserControl controlPanel)
        {
            m_application = application;
            m_browser = browser;
            m_controlPanel = controlPanel;
        }

        /// <summary>
        /// Adds the item under the host menu named menuName, made first where the strip lacks it.
        /// </summary>
        public void AddMenuItem(string menuName, ToolStripMenuItem menuItem)
        {
            ToolStripMenuItem menu = HostMenu.Items.OfType<ToolStripMenuItem>().FirstOrDefault(m => m.Text == menuName);
            if (menu == null)
                HostMenu.Items.Add(menu = new ToolStripMenuItem(menuName));
            menu.DropDownItems.Add(menuItem);
        }

        /// <summary>
        /// Nothing is left open, so the module may always close.
        /// </summary>
        public bool Close()
        {
            return true;
        }

        /// <summary>
        /// Lets go of what the host gave.
        /// </summary>
        public virtual void Shutdown()
        {
            m_application = null;
            m_browser = null;
            m_controlPanel = null;
        }
    }
}
