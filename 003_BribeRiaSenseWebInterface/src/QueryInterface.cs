using System;
using System.Reflection;

namespace BribeRia.SenseWeb.Interface
{
    public class QueryInterface
    {
        ISenseWeb m_ISenseWeb;

        public ISenseWeb GetInterface()
        {
            // Relative path resolves against the working directory. If the type is missing or not
            // an ISenseWeb, the result is null.
            Assembly lib = Assembly.LoadFrom("BribeRia.SenseWeb.dll");
            Type type = lib.GetType("BribeRia.SenseWeb.WebpageManager");
            m_ISenseWeb = Activator.CreateInstance(type) as ISenseWeb;
            return m_ISenseWeb;
        }
    }
}
