using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace BribeRia.Examples
{
    /// <summary>
    /// Drives each library as its host would; the first argument names the library.
    /// </summary>
    static class Program
    {
        static Document ReadDocument(string path)
        {
            using (Stream stream = File.OpenRead(path))
                return (Document)new XmlSerializer(typeof(Document)).Deserialize(stream);
        }

        static void AddCitationSources(Entity[] entities, List<CitationSource> sources)
        {
            foreach (Entity entity in entities ?? new Entity[0])
            {
                if (entity is CitationSource)
                    sources.Add((CitationSource)entity);
                AddCitationSources(entity.Entities, sources);
            }
        }

        static Form HostForm()
        {
            Form host = new Form();
            host.MainMenuStrip = new MenuStrip();
            host.Controls.Add(host.MainMenuStrip);
            return host;
        }

        static void PrintMenu(Form host)
        {
            foreach (ToolStripMenuItem menu in host.MainMenuStrip.Items)
                foreach (ToolStripItem item in menu.DropDownItems)
                    Console.WriteLine("menu " + menu.Text + " > " + item.Text);
        }

        static void PrintBitmap(string what, Bitmap bitmap)
        {
            Console.WriteLine(what + ": " + bitmap.Width + "x" + bitmap.Height + ", pixel (0,0) " + bitmap.GetPixel(0, 0)
                + ", pixel (1,1) " + bitmap.GetPixel(1, 1));
        }

        [STAThread]
        static int Main(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "document":
                    Document document = ReadDocument(args[1]);
                    using (Stream stream = File.Create(args[2]))
                        new XmlSerializer(typeof(Document)).Serialize(stream, document);
                    Console.WriteLine("wrote " + args[2]);
                    return 0;
                case "bibliography":
                    List<CitationSource> sources = new List<CitationSource>();
                    AddCitationSources(ReadDocument(args[1]).Entities, sources);
                    new BribeRia.OpenXml.BibliographyExporter().Create(args[2], sources.ToArray());
                    Console.WriteLine("exported " + sources.Count + " citation sources to " + args[2]);
                    return 0;
                case "rss":
                    Form rssHost = HostForm();
                    BribeRia.SenseRss.Interface.ISenseRss rss = new BribeRia.SenseRss.Interface.QueryInterface().GetInterface();
                    Console.WriteLine("loaded " + rss.GetType().FullName);
                    rss.Initialise(rssHost, new UserControl(), new UserControl());
                    rss.AddMenuItem("Feeds", new ToolStripMenuItem("Refresh"));
                    PrintMenu(rssHost);
                    Console.WriteLine("Close: " + rss.Close());
                    rss.Shutdown();
                    return 0;
                case "web":
                    Form webHost = HostForm();
                    ToolStripStatusLabel status = new ToolStripStatusLabel();
                    BribeRia.SenseWeb.Interface.ISenseWeb web = new BribeRia.SenseWeb.Interface.QueryInterface().GetInterface();
                    Console.WriteLine("loaded " + web.GetType().FullName);
                    web.Initialise(webHost, new UserControl(), new UserControl(), new ToolStripProgressBar(), status);
                    Console.WriteLine("status: " + status.Text);
                    web.AddMenuItem("Pages", new ToolStripMenuItem("Publish"));
                    PrintMenu(webHost);
                    Console.WriteLine("Close: " + web.Close());
                    web.Shutdown();
                    return 0;
                case "editor":
                    BribeRia.Editor.Interfaces.IDocumentContextManager editor = new BribeRia.Editor.Interfaces.QueryInterface().GetInterface();
                    Console.WriteLine("loaded " + editor.GetType().FullName);
                    editor.InitialisingStage += (stage, failure, detail) => Console.WriteLine("InitialisingStage " + stage + " failure " + failure);
                    editor.OnDocumentChanged += (open, name, mode, changed) => Console.WriteLine("OnDocumentChanged open " + open + " name " + name + " changed " + changed);
                    editor.OnDocumentClosed += path => Console.WriteLine("OnDocumentClosed " + path);
                    editor.OnExit += () => Console.WriteLine("OnExit");
                    editor.Initialise(new string[0], HostForm(), new BribeRia.Editor.Settings.UserSettings());
                    editor.OpenDocument(args[1], false);
                    System.ComponentModel.CancelEventArgs closing = new System.ComponentModel.CancelEventArgs();
                    editor.Closing(closing);
                    Console.WriteLine("Closing cancelled: " + closing.Cancel);
                    editor.Shutdown();
                    return 0;
                case "ftp":
                    BribeRia.Ftp.Interface.IFtp ftp = new BribeRia.Ftp.Interface.QueryInterface().GetInterface();
                    Console.WriteLine("loaded " + ftp.GetType().FullName);
                    ftp.OnStatusMessage += (show, text) => Console.WriteLine("status: " + text);
                    ftp.Load();
                    BribeRia.Ftp.Interface.FtpSiteSettings site = new BribeRia.Ftp.Interface.FtpSiteSettings(args[1], args[2]);
                    Console.WriteLine("new site HasChanged: " + site.HasChanged());
                    ftp.Sites.RemoveAll(s => s.SiteName == args[1]);
                    ftp.Sites.Add(site);
                    ftp.Save();
                    Console.WriteLine("after Save HasChanged: " + site.HasChanged());
                    ftp.Load();
                    site = ftp.SiteSelection(args[1], "Startup path", "The folder to publish to", "No such site");
                    Console.WriteLine("selected " + site.SiteName + " at " + site.Host + ":" + site.Port + site.Path);
                    site.Port = 2121;
                    Console.WriteLine("after a change HasChanged: " + site.HasChanged());
                    site.Reset();
                    Console.WriteLine("after Reset HasChanged: " + site.HasChanged());
                    return 0;
                case "iis":
                    BribeRia.IIS.Interface.QueryInterface iisQuery = new BribeRia.IIS.Interface.QueryInterface();
                    BribeRia.IIS.Interface.IIIS7 iis = iisQuery.GetInterface();
                    Console.WriteLine("loaded " + iis.GetType().FullName);
                    Console.WriteLine("Initialise: " + iis.Initialise("Default Web Site", args[1], new System.Collections.Hashtable { { "/sense", "C:\\inetpub\\sense" } }));
                    Console.WriteLine("GetIISVersion: " + iisQuery.GetIISVersion());
                    return 0;
                case "clipboard":
                    DataObject data = new DataObject();
                    data.SetData(args[1]);
                    data.SetData(File.ReadAllText(args[2]));
                    System.Windows.Forms.IDataObject forms = data;
                    foreach (string format in forms.GetFormats())
                        Console.WriteLine(format + ": present " + forms.GetDataPresent(format) + ", data " + forms.GetData(format));
                    System.Runtime.InteropServices.ComTypes.IDataObject com = data;
                    foreach (string format in new[] { DataFormats.UnicodeText, DataFormats.Rtf })
                    {
                        FORMATETC formatEtc = new FORMATETC { cfFormat = (short)DataFormats.GetFormat(format).Id, tymed = TYMED.TYMED_HGLOBAL };
                        STGMEDIUM medium;
                        com.GetData(ref formatEtc, out medium);
                        Console.WriteLine("COM GetData " + format + ": " + (format == DataFormats.Rtf
                            ? Marshal.PtrToStringAnsi(medium.unionmember) : Marshal.PtrToStringUni(medium.unionmember)));
                        Console.WriteLine("QueryGetData " + format + ": " + com.QueryGetData(ref formatEtc));
                    }
                    FORMATETC notHeld = new FORMATETC { cfFormat = (short)DataFormats.GetFormat(DataFormats.Bitmap).Id, tymed = TYMED.TYMED_HGLOBAL };
                    Console.WriteLine("QueryGetData " + DataFormats.Bitmap + ": 0x" + com.QueryGetData(ref notHeld).ToString("X8"));
                    return 0;
                case "noteability":
                    BribeRia.Editor.ApplicationInterface.Noteability noteability = new BribeRia.Editor.ApplicationInterface.Noteability();
                    System.Threading.ManualResetEvent opened = new System.Threading.ManualResetEvent(false);
                    System.Threading.ManualResetEvent exiting = new System.Threading.ManualResetEvent(false);
                    noteability.ApplicationOpened += permitted => { Console.WriteLine("event ApplicationOpened, automation permitted " + permitted); opened.Set(); };
                    noteability.ApplicationClosing += () => { Console.WriteLine("event ApplicationClosing"); exiting.Set(); };
                    noteability.DocumentOpened += () => Console.WriteLine("event DocumentOpened");
                    noteability.DocumentChanged += () => Console.WriteLine("event DocumentChanged");
                    noteability.DocumentSaved += () => Console.WriteLine("event DocumentSaved");
                    noteability.DocumentClosed += () => Console.WriteLine("event DocumentClosed");
                    Console.WriteLine("CreateEditorInstance: " + noteability.CreateEditorInstance());
                    if (!opened.WaitOne(30000))
                        return 2;
                    string documentPath = Path.GetFullPath(args[1]);
                    noteability.OpenDocument(documentPath, false);
                    noteability.NewAnnotation("Check this", "note1", 12, 4);
                    noteability.Navigate("note1");
                    Console.WriteLine("CurrentLineNumber: " + noteability.CurrentLineNumber);
                    noteability.CurrentSelection = Guid.NewGuid();
                    Console.WriteLine("CurrentSelection: " + noteability.CurrentSelection);
                    Console.WriteLine("Version: " + noteability.Version());
                    noteability.SaveDocument();
                    string exported = Path.Combine(Path.GetTempPath(), "exported-" + Path.GetFileName(documentPath));
                    noteability.Export(documentPath, exported, true);
                    Console.WriteLine("Export: " + exported + (File.Exists(exported) ? " written" : " missing"));
                    Console.WriteLine("CloseDocument: " + noteability.CloseDocument());
                    noteability.ExitApplication();
                    exiting.WaitOne(10000);
                    noteability.Close();
                    Console.WriteLine("closed");
                    return 0;
                case "resources":
                    BribeRia.Resources.BitmapResourceRepository repository = new BribeRia.Resources.BitmapResourceRepository();
                    foreach (string size in new[] { repository.SIZE16x16, repository.SIZE48x16 })
                        foreach (bool transparent in new[] { false, true })
                            PrintBitmap("Get " + size + (transparent ? " transparent" : ""), repository.Get(args[1], size, transparent));
                    PrintBitmap("GetBitmap", repository.GetBitmap(Color.Red, 4, 4, PixelFormat.Format32bppArgb));
                    PrintBitmap("GetBorderedBitmap", repository.GetBorderedBitmap(Color.Red, 4, 4, PixelFormat.Format32bppArgb, Color.Blue, 1));
                    Console.WriteLine("GetCursor: " + repository.GetCursor(Path.ChangeExtension(args[1], ".cur")).Size);
                    Console.WriteLine("Get of an empty name: " + (repository.Get("", repository.SIZE16x16, false) == null ? "null" : "a bitmap"));
                    Console.WriteLine("Get of size 32x32: " + (repository.Get(args[1], "32x32", false) == null ? "null" : "a bitmap"));
                    return 0;
            }
            Console.WriteLine("usage: Example.exe document <in.xml> <out.xml> | clipboard <text> <rtf-file> | bibliography <document.xml> <sources.xml> | noteability <document> | resources <file> | rss | web | editor <document> | ftp <site> <host> | iis <server>");
            return 1;
        }
    }
}
