using System;
using System.Reflection;

namespace BribeRia.SenseWeb.Interface
{
    public class QueryInterface
    {
        ISenseWeb m_ISenseWeb;

        public ISenseWeb GetInterface()
        {
            // The library is loaded from beside this assembly. If the type is missing or not
            // an ISenseWeb, the result is null.
            Assembly lib = Assembly.LoadFrom(System.IO.Path.Combine(
                System.IO.Path.GetDirectoryName(typeof(QueryInterface).Assembly.Location), "BribeRia.SenseWeb.dll"));
            Type type = lib.GetType("BribeRia.SenseWeb.WebpageManager");
            m_ISenseWeb = Activator.CreateInstance(type) as ISenseWeb;
            return m_ISenseWeb;
        }
    }
}
