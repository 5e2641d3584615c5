// Part of the editor stand-in (stubs/Sense): the document interface it hands to the host. It works
// on local files and state only and tells the InterfaceServer what happened.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using BribeRia.Editor.ApplicationInterface;

namespace BribeRia.Sense
{
    public class DocumentInterface : MarshalByRefObject, IDocumentInterface
    {
        readonly InterfaceServer m_server;
        readonly Dictionary<string, int[]> m_annotations = new Dictionary<string, int[]>();
        string m_document;

        public readonly ManualResetEvent Exited = new ManualResetEvent(false);

        public DocumentInterface(InterfaceServer server)
        {
            m_server = server;
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        public Guid CurrentSelection { get; set; }

        public int CurrentLineNumber { get; set; }

        public string Version()
        {
            return typeof(DocumentInterface).Assembly.GetName().Version.ToString();
        }

        /// <summary>
        /// The new document is a copy of the template, or empty where there is none.
        /// </summary>
        public bool CreateNewDocument(string fileName, string templateFileName)
        {
            if (File.Exists(templateFileName))
                File.Copy(templateFileName, fileName, true);
            else
                File.WriteAllText(fileName, string.Empty);
            OpenDocument(fileName, false);
            return true;
        }

        public void OpenDocument(string fileName, bool readOnly)
        {
            m_document = fileName;
            m_annotations.Clear();
            m_server.DocumentIsOpen();
        }

        public void SaveDocument()
        {
            File.SetLastWriteTime(m_document, DateTime.Now);
            m_server.DocumentIsSaved();
        }

        public bool CloseDocument()
        {
            m_document = null;
            m_server.DocumentIsClosed();
            return true;
        }

        public void CancelDocument()
        {
            CloseDocument();
        }

        public void Import(string fileName)
        {
            File.Copy(fileName, m_document, true);
            m_server.DocumentHasChanged();
        }

        public void Export(string senseFilename, string destPath, bool overwrite)
        {
            File.Copy(senseFilename, Target(senseFilename, destPath), overwrite);
        }

        public void CheckOut(string senseFilename, string destPath)
        {
            File.Copy(senseFilename, Target(senseFilename, destPath), true);
        }

        public void CheckIn(string senseFilename, string sourceFilename)
        {
            File.Copy(sourceFilename, senseFilename, true);
            if (senseFilename == m_document)
                m_server.DocumentHasChanged();
        }

        /// <summary>
        /// A destination folder takes the file under its own name.
        /// </summary>
        static string Target(string fileName, string destPath)
        {
            return Directory.Exists(destPath) ? Path.Combine(destPath, Path.GetFileName(fileName)) : destPath;
        }

        public void ExitApplication()
        {
            m_server.Closing();
            Exited.Set();
        }

        public void BringToForeground()
        {
        }

        public void NewAnnotation(string text, string Id, int lineNo, int colPosition)
        {
            m_annotations[Id] = new[] { lineNo, colPosition };
            m_server.DocumentHasChanged();
        }

        public void DeleteAnnotation(string Id)
        {
            m_annotations.Remove(Id);
            m_server.DocumentHasChanged();
        }

        public void Navigate(string Id)
        {
            CurrentLineNumber = m_annotations[Id][0];
        }
    }
}
