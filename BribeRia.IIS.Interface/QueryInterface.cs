/*
 * Provides an IIIS7 implementation, loaded by reflection from an assembly beside this one, and
 * reports the installed IIS major version read from system files.
 */
using System;
using System.Reflection;
using System.IO;
using System.Diagnostics;

namespace BribeRia.IIS.Interface
{
    public class QueryInterface
    {
        private IIIS7 m_IIIS7;

        public IIIS7 GetInterface()
        {
            // The DLL path is built from this assembly's own folder, so the lookup does not depend
            // on the current working directory.
            Assembly asm = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(typeof(QueryInterface).Assembly.Location), "BribeRia.IIS.dll"));
            Type type = asm.GetType("BribeRia.IIS.Manager");
            // Gives null when the created type does not implement IIIS7.
            m_IIIS7 = Activator.CreateInstance(type) as IIIS7;
            return m_IIIS7;
        }

        public int GetIISVersion()
        {
            try
            {
                String ModuleFile = System.Environment.SystemDirectory + "\\inetsrv\\inetinfo.exe";
                String AdminAssemblyFile = System.Environment.SystemDirectory + "\\inetsrv\\Microsoft.Web.Administration.dll";

                // The inetinfo.exe file version takes priority; the Microsoft.Web.Administration
                // assembly version is read only when that file is absent, and any exception or
                // neither file yields 0.
                if (File.Exists(ModuleFile))
                {
                    FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(ModuleFile);
                    return versionInfo.FileMajorPart;
                }
                else if (File.Exists(AdminAssemblyFile))
                {
                    AssemblyName assemblyName = AssemblyName.GetAssemblyName(AdminAssemblyFile);
                    return assemblyName.Version.Major;
                }
            }
            catch (Exception) { }

            return 0;
        }
    }
}
