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
			string path = Assembly.GetExecutingAssembly().Location;
			path = path.Substring(0, path.LastIndexOf(Path.DirectorySeparatorChar));
			path = Path.Combine(path, "BribeRia.Editor.dll");
			// LoadFrom throws if the library is missing; a null type name below makes
			// CreateInstance throw instead.
			Assembly a = Assembly.LoadFrom(path);
			Type type = a.GetType("BribeRia.Editor.DocumentContextManager");
			// The "as" cast yields null rather than throwing when the loaded type does not
			// implement IDocumentContextManager, so callers must check the result.
			m_IDocumentContextManager = Activator.CreateInstance(type) as IDocumentContextManager;
			return m_IDocumentContextManager;

		}
	}
}
