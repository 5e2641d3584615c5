// Stand-in for the BribeRia editor program (BribeRia.Sense.exe), a whole host program of the product
// that is not rebuilt here. Started with "/u <uri>" it connects to the InterfaceServer at that uri,
// hands it an IDocumentInterface of its own and runs until ExitApplication. "/register [version]"
// does its installer's part: it records its path under HKLM App Paths for that version (by default
// its own product version), where Noteability looks for it.
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using System.Windows.Forms;
using BribeRia.Editor.ApplicationInterface;
using Microsoft.Win32;

namespace BribeRia.Sense
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length > 0 && args[0] == "/register")
            {
                string version = args.Length > 1 ? args[1] : Application.ProductVersion;
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(
                    @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\BribeRia.Sense.exe\" + version))
                    key.SetValue("", typeof(Program).Assembly.Location);
                Console.WriteLine("registered " + typeof(Program).Assembly.Location + " for version " + version);
                return 0;
            }
            if (args.Length != 2 || args[0] != "/u")
            {
                Console.WriteLine("usage: BribeRia.Sense.exe /u <uri> | /register [version]");
                return 1;
            }

            // A channel of its own, so the host can call back the document interface handed to it.
            IDictionary props = new Hashtable();
            props["port"] = 0;
            props["name"] = "BribeRia.Sense";
            ChannelServices.RegisterChannel(new TcpChannel(props, new BinaryClientFormatterSinkProvider(),
                new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full }), false);

            InterfaceServer server = (InterfaceServer)Activator.GetObject(typeof(InterfaceServer),
                args[1] + "/BribeRia.Editor.ApplicationInterface.InterfaceServer");
            DocumentInterface document = new DocumentInterface(server);
            server.SetInterface(RemotingServices.Marshal(document), true);
            document.Exited.WaitOne();
            // Let the reply to ExitApplication reach the host before the process ends.
            Thread.Sleep(500);
            return 0;
        }
    }
}
