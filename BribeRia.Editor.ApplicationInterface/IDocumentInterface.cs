/*
 * Declares the document operations an automation client can request; Noteability implements each
 * member by forwarding it to the remote object that InterfaceServer.SetInterface unmarshals, so
 * calls fail until that has happened.
 */
using System;

namespace BribeRia.Editor.ApplicationInterface
{
	public interface IDocumentInterface
	{
		string Version();

		bool CreateNewDocument(string fileName, string templateFileName);

		void OpenDocument(string fileName, bool readOnly);
		
		void SaveDocument();

		bool CloseDocument();

		void Import(string fileName);

		void Export(string senseFilename, string destPath, bool overwrite);

		void CheckOut(string senseFilename, string destPath);

		void CheckIn(string senseFilename, string sourceFilename);

		void CancelDocument();

		void ExitApplication();

		void BringToForeground();

		void NewAnnotation(string text, string Id, int lineNo, int colPosition);

		void DeleteAnnotation(string Id);

		void Navigate(string Id);

		/// <summary>
		/// Noteability forwards each get and set through the remoting proxy.
		/// </summary>
		Guid CurrentSelection { get; set;}

		int CurrentLineNumber { get; set; }
	}
}
