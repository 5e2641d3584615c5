using System;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BribeRia.Editor.ApplicationInterface
{
	public class InterfaceServer : MarshalByRefObject
	{
		#region Events

		public delegate void ApplicationOpenedDelegate(bool automationPermitted);
		public static event ApplicationOpenedDelegate ApplicationOpened;
	
		public delegate void ApplicationClosingDelegate();
		public static	event ApplicationClosingDelegate ApplicationClosing;
		
		public delegate void DocumentOpenedDelegate();
		public static	event DocumentOpenedDelegate DocumentOpened;
		
		public delegate void DocumentClosedDelegate();
		public static	event DocumentClosedDelegate DocumentClosed;

		public delegate void DocumentChangedDelegate();
		public static	event DocumentChangedDelegate DocumentChanged;

		public delegate void DocumentSavedDelegate();
		public static	event DocumentSavedDelegate DocumentSaved;

		#endregion

		public static IDocumentInterface DocumentInterface = null;

		public static bool InterfaceInitialised = false;
	
		public override Object InitializeLifetimeService()
		{
			return null;
		}

		public IDocumentInterface GetInterface()
		{
			return DocumentInterface;
		}

		public void SetInterface(ObjRef objref, bool automationPermitted)
		{
			try
			{
				DocumentInterface = RemotingServices.Unmarshal(objref) as IDocumentInterface;
				InterfaceInitialised = true;

				if (ApplicationOpened != null)
				{
					ApplicationOpened(automationPermitted);
				}
			}
			catch (Exception e)
			{
#if (DEBUG)
				System.Diagnostics.Debug.WriteLine("Exception = " + e.Message);
#endif
				throw;
			}
		}

		public void DocumentIsOpen()
		{
			if (DocumentOpened != null)
			{
				DocumentOpened();
			}
		}
		
		public void DocumentIsClosed()
		{
			if (DocumentClosed != null)
			{
				DocumentClosed();
			}
		}

		public void DocumentHasChanged()
		{
			if (DocumentChanged != null)
			{
				DocumentChanged();
			}
		}

		public void DocumentIsSaved()
		{
			if (DocumentSaved != null)
			{
				DocumentSaved();
			}
		}

		public void Closing()
		{
			DocumentInterface = null;
			InterfaceInitialised = false;

			if (ApplicationClosing != null)
			{	
				ApplicationClosing();
			}
		}
	}
}
