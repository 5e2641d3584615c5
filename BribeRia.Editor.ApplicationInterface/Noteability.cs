using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BribeRia.Editor.ApplicationInterface
{
	public class Noteability : IDocumentInterface
	{
		#region Events

		public delegate void ApplicationOpenedDelegate(bool automationPermitted);
		public event ApplicationOpenedDelegate ApplicationOpened;

		public delegate void ApplicationClosingDelegate();
		public event ApplicationClosingDelegate ApplicationClosing;

		public delegate void DocumentOpenedDelegate();
		public event DocumentOpenedDelegate DocumentOpened;

		public delegate void DocumentClosedDelegate();
		public event DocumentClosedDelegate DocumentClosed;

		public delegate void DocumentChangedDelegate();
		public event DocumentChangedDelegate DocumentChanged;

		public delegate void DocumentSavedDelegate();
		public event DocumentSavedDelegate DocumentSaved;

		#endregion

		private TcpServerChannel m_serverChannel = null;


		public Noteability()
		{
			InterfaceServer.ApplicationOpened +=
				new InterfaceServer.ApplicationOpenedDelegate(InterfaceServer_ApplicationOpened);

			InterfaceServer.ApplicationClosing +=
				new InterfaceServer.ApplicationClosingDelegate(InterfaceServer_ApplicationClosing);

			InterfaceServer.DocumentOpened +=
			   new InterfaceServer.DocumentOpenedDelegate(InterfaceServer_DocumentOpened);

			InterfaceServer.DocumentClosed +=
				new InterfaceServer.DocumentClosedDelegate(InterfaceServer_DocumentClosed);

			InterfaceServer.DocumentChanged +=
				new InterfaceServer.DocumentChangedDelegate(InterfaceServer_DocumentChanged);
			   
			InterfaceServer.DocumentSaved +=
				new InterfaceServer.DocumentSavedDelegate(InterfaceServer_DocumentSaved);
		}

		public string CreateEditorInstance()
		{
			return CreateEditorInstance(ProcessWindowStyle.Normal);
		}

		public string CreateEditorInstance(ProcessWindowStyle windowStyle)
		{
			try
			{
				BinaryServerFormatterSinkProvider provider = new BinaryServerFormatterSinkProvider();
				provider.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full;

				IDictionary props = new Hashtable();
				props["port"] = 0;
				props["name"] = Guid.NewGuid().ToString();
				props["rejectRemoteRequests"] = true;

				m_serverChannel = new TcpServerChannel(props, provider);

				ChannelServices.RegisterChannel(m_serverChannel, false);

				string uri = m_serverChannel.GetChannelUri();

				RemotingConfiguration.RegisterWellKnownServiceType(
					typeof(InterfaceServer),    
					"BribeRia.Editor.ApplicationInterface.InterfaceServer",    
					WellKnownObjectMode.Singleton);

				RegistryKey key = Registry.LocalMachine.OpenSubKey(
					"SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\" +
					"BribeRia.Sense.exe\\" +
					Application.ProductVersion);

				if (key != null)
				{
					string path = (string) key.GetValue("");
					key.Close();

					Process p = new Process();

					p.StartInfo.FileName = path;
					p.StartInfo.Arguments = "/u " + uri;
					p.StartInfo.WindowStyle = windowStyle;
					p.Start();
					p.Dispose();
						
					return uri;
				}
			}
			catch (Exception e)
			{
#if (DEBUG)
				System.Diagnostics.Debug.WriteLine("Exception = " + e.Message);
#endif
			}

			return string.Empty;
		}
		public void Close()
		{
			ChannelServices.UnregisterChannel(m_serverChannel);
			m_serverChannel = null;
		}

		public bool InterfaceInitialised
		{
			get
			{
				return InterfaceServer.InterfaceInitialised;
			}
		}

		public string Version()
		{
			return InterfaceServer.DocumentInterface.Version();
		}

		public bool CreateNewDocument(string fileName, string templateFileName)
		{
			return InterfaceServer.DocumentInterface.CreateNewDocument(fileName, templateFileName);
		}

		public void OpenDocument(string fileName, bool readOnly)
		{
			InterfaceServer.DocumentInterface.OpenDocument(fileName, readOnly);
		}

		public void SaveDocument()
		{
			InterfaceServer.DocumentInterface.SaveDocument();
		}

		public bool CloseDocument()
		{
			return InterfaceServer.DocumentInterface.CloseDocument();
		}

		public void CancelDocument()
		{
			InterfaceServer.DocumentInterface.CancelDocument();
		}
		
		public void ExitApplication()
		{
			InterfaceServer.DocumentInterface.ExitApplication();
		}

		public void Import(string fileName)
		{
			InterfaceServer.DocumentInterface.Import(fileName);
		}

		public void Export(string senseFilename, string destPath, bool overwrite)
		{
			InterfaceServer.DocumentInterface.Export(senseFilename, destPath, overwrite);
		}

		public void CheckOut(string senseFilename, string destPath)
		{
			InterfaceServer.DocumentInterface.CheckOut(senseFilename, destPath);
		}

		public void CheckIn(string senseFilename, string sourceFilename)
		{
			InterfaceServer.DocumentInterface.CheckIn(senseFilename, sourceFilename);
		}

		public void BringToForeground()
		{
			InterfaceServer.DocumentInterface.BringToForeground();
		}

		public void NewAnnotation(string text, string Id, int lineNo, int colPosition)
		{
			InterfaceServer.DocumentInterface.NewAnnotation(text, Id, lineNo, colPosition);
		}

		public void DeleteAnnotation(string Id)
		{
			InterfaceServer.DocumentInterface.DeleteAnnotation(Id);
		}

		public void Navigate(string Id)
		{
			InterfaceServer.DocumentInterface.Navigate(Id);
		}

		public Guid CurrentSelection
		{
			get
			{
				return InterfaceServer.DocumentInterface.CurrentSelection;
			}
			set
			{
				InterfaceServer.DocumentInterface.CurrentSelection = value;
			}
		}

		public int CurrentLineNumber
		{
			get
			{
				return InterfaceServer.DocumentInterface.CurrentLineNumber;
			}
			set
			{
				InterfaceServer.DocumentInterface.CurrentLineNumber = value;
			}
		}

		private void InterfaceServer_ApplicationOpened(bool automationPermitted)
		{
			if (ApplicationOpened != null)
			{
				ApplicationOpened(automationPermitted);
			}
		}

		private void InterfaceServer_ApplicationClosing()
		{
			if (ApplicationClosing != null)
			{	
				ApplicationClosing();
			}
		}

		private void InterfaceServer_DocumentOpened()
		{
			if (DocumentOpened != null)
			{
				DocumentOpened();
			}
		}
		
		private void InterfaceServer_DocumentClosed()
		{
			if (DocumentClosed != null)
			{	
				DocumentClosed();
			}	
		}
	
		private void InterfaceServer_DocumentChanged()
		{
			if (DocumentChanged != null)
			{	
				DocumentChanged();
			}
		}
		
		private void InterfaceServer_DocumentSaved()
		{
			if (DocumentSaved != null)
			{
				DocumentSaved();
			}
		}
	}
}
