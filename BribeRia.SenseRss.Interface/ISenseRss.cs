/*
 * Contract through which a Windows Forms host passes its form and two controls, adds menu items
 * and closes.
 */
using System.Windows.Forms;

namespace BribeRia.SenseRss.Interface
{
    public interface ISenseRss
    {
        void Initialise(Form application, UserControl browser, UserControl controlPanel);

        void AddMenuItem(string menuName, ToolStripMenuItem menuItem);

        bool Close();
        void Shutdown();

    }
}
