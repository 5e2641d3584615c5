// Part of the module stand-ins (stubs/SenseRss, SenseWeb, Editor): the host menu handling they share.
using System.Linq;
using System.Windows.Forms;

namespace BribeRia.Stubs
{
    static class ModuleMenu
    {
        /// <summary>
        /// The host form's menu strip: its MainMenuStrip, else the first MenuStrip it holds.
        /// </summary>
        public static MenuStrip Of(Form host)
        {
            return host.MainMenuStrip ?? host.Controls.OfType<MenuStrip>().First();
        }

        /// <summary>
        /// Adds the item under the host menu named menuName, made first where the strip lacks it.
        /// </summary>
        public static void Add(Form host, string menuName, ToolStripMenuItem menuItem)
        {
            MenuStrip strip = Of(host);
            ToolStripMenuItem menu = strip.Items.OfType<ToolStripMenuItem>().FirstOrDefault(m => m.Text == menuName);
            if (menu == null)
                strip.Items.Add(menu = new ToolStripMenuItem(menuName));
            menu.DropDownItems.Add(menuItem);
        }
    }
}
