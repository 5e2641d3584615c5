/*
 * Declares the contract for a component that receives the application's form, browser, control
 * panel and status-bar widgets, and can add menu items, close and shut down.
 */
using System;
using System.Windows.Forms;

namespace BribeRia.SenseWeb.Interface
{
    public interface ISenseWeb
    {
        void Initialise( Form application,UserControl browser,UserControl controlPanel, 
            ToolStripProgressBar toolStripProgressBar,ToolStripStatusLabel toolStripStatusLabel);

        void AddMenuItem(String menuName, ToolStripMenuItem menuItem);

        bool Close();

        void Shutdown();
    }
}
