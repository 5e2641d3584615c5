using System;
using System.IO;
using System.Reflection;

namespace BribeRia.Editor.Interfaces {
	/// <summary>
	/// This class retrieves the document context.
	/// </summary>
	public class QueryInterface {
		#region Fields

		IDocumentContextManager m_IDocumentContextManager;

		#endregion

		/// <summary>
		/// Returns the document context manager object.
		/// </summary>
		/// <returns>Document Context Manager instance.</returns>
		public IDocumentContextManager GetInterface() {
			// The editor library is expected in the same folder as this assembly, so the folder is
			// cut from this assembly's own path.
			string m_Path = Assembly.GetExecutingAssembly().Location;
			m_Path = m_Path.Substring(0, m_Path.LastIndexOf(Path.DirectorySeparatorChar));
			m_Path = Path.Combine(m_Path, "BribeRia.Editor.dll");
			// LoadFrom throws if the library is missing; a null type name below makes
			// CreateInstance throw instead.
			Assembly a = Assembly.LoadFrom(m_Path);
			Type ICM_Type = a.GetType("BribeRia.Editor.DocumentContextManager");
			// The "as" cast yields null rather than throwing when the loaded type does not
			// implement IDocumentContextManager, so callers must check the result.
			m_IDocumentContextManager = Activator.CreateInstance(ICM_Type) as IDocumentContextManager;
			return m_IDocumentContextManager;

		}
	}
}
