/*
 * Builds the interface implementation by reflection from a library located next to this assembly.
 */
using System;
using System.Windows.Forms;

namespace BribeRia.SenseRss.Interface
{
    public class QueryInterface
    {
        private ISenseRss m_ISenseRss;

        public ISenseRss GetInterface()
        {
            // Loads the add-in library from beside this assembly; a missing file throws.
            System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(
                System.IO.Path.GetDirectoryName(typeof(QueryInterface).Assembly.Location), "BribeRia.SenseRss.dll"));
            Type type = assembly.GetType("BribeRia.SenseRss.RssManager");
            // The as cast yields null when the named type does not implement ISenseRss, and each
            // call creates a new instance that replaces the stored one.
            m_ISenseRss = Activator.CreateInstance(type) as ISenseRss;
            return m_ISenseRss;
        }
    }
}
