/*
 * Tests that each QueryInterface class returns an object of the expected full type name, and that
 * the object does basic work. The RSS module adds menu items to a host form, the web module
 * closes, the editor raises its changed and exit events, the FTP module saves and reloads its
 * sites, FtpSiteSettings tracks changes, and the IIS module initialises and reports version 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BribeRia.Ftp.Interface;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The interface assemblies load their modules (here the stand-ins) from their own folder,
    /// whatever the working folder.
    /// </summary>
    public class InterfaceTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the working folder is moved to the temp
        /// folder before every test; modules must then be found without relying on it.
        /// </summary>
        public InterfaceTests()
        {
            Environment.CurrentDirectory = Path.GetTempPath();
        }

        static Form HostForm()
        {
            // The MenuStrip is both the form's MainMenuStrip and one of its controls; the menu
            // test reads the items back from MainMenuStrip.
            Form host = new Form { MainMenuStrip = new MenuStrip() };
            host.Controls.Add(host.MainMenuStrip);
            return host;
        }

        [Fact]
        public void SenseRssAndSenseWebLoadTheirModules()
        {
            var rss = new BribeRia.SenseRss.Interface.QueryInterface().GetInterface();
            Assert.Equal("BribeRia.SenseRss.RssManager", rss.GetType().FullName);
            Form host = HostForm();
            rss.Initialise(host, new UserControl(), new UserControl());
            rss.AddMenuItem("Feeds", new ToolStripMenuItem("Refresh"));
            // On the empty strip, AddMenuItem gives a top-level item at index 0 whose first
            // drop-down item is Refresh.
            Assert.Equal("Refresh", ((ToolStripMenuItem)host.MainMenuStrip.Items[0]).DropDownItems[0].Text);

            var web = new BribeRia.SenseWeb.Interface.QueryInterface().GetInterface();
            Assert.Equal("BribeRia.SenseWeb.WebpageManager", web.GetType().FullName);
            Assert.True(web.Close());
        }

        [Fact]
        public void EditorInterfaceLoadsTheEditorBesideIt()
        {
            var editor = new BribeRia.Editor.Interfaces.QueryInterface().GetInterface();
            Assert.Equal("BribeRia.Editor.DocumentContextManager", editor.GetType().FullName);
            List<string> events = new List<string>();
            // Only the name is recorded, so opening "/tmp/a.xml" is expected as "changed a.xml",
            // without the folder.
            editor.OnDocumentChanged += (open, name, mode, changed) => events.Add("changed " + name);
            editor.OnExit += () => events.Add("exit");
            editor.Initialise(new string[0], HostForm(), new BribeRia.Editor.Settings.UserSettings());
            editor.OpenDocument("/tmp/a.xml", false);
            // Shutdown raises OnExit after the changed event, giving two events in that order.
            editor.Shutdown();
            Assert.Equal(new[] { "changed a.xml", "exit" }, events);
        }

        [Fact]
        public void FtpInterfaceLoadsTheFtpModule()
        {
            // The environment variable is set to a fresh temporary file before the FTP module is
            // created, for the module's site list.
            Environment.SetEnvironmentVariable("BRIBERIA_FTP_SITES", Path.GetTempFileName());
            IFtp ftp = new QueryInterface().GetInterface();
            Assert.Equal("BribeRia.Ftp.FtpManager", ftp.GetType().FullName);
            ftp.Sites.Add(new FtpSiteSettings("Home", "ftp.example.org"));
            ftp.Save();
            // Clearing the list in memory before Load shows that the site comes back from the
            // saved file.
            ftp.Sites.Clear();
            ftp.Load();
            // SiteSelection finds the site by its name "Home"; the three empty strings pass no
            // other values.
            Assert.Equal("ftp.example.org", ftp.SiteSelection("Home", "", "", "").Host);
        }

        [Fact]
        public void FtpSiteSettingsMarkOnlyRealChanges()
        {
            FtpSiteSettings settings = new FtpSiteSettings();
            settings.Host = "";
            settings.Port = 21;
            settings.AlwaysPrompt = true;
            // Values equal to the defaults (empty host, port 21, always prompt) leave HasChanged
            // false. A different value such as port 2121 marks a change, and Reset clears the
            // mark.
            Assert.False(settings.HasChanged());
            settings.Port = 2121;
            Assert.True(settings.HasChanged());
            settings.Reset();
            Assert.False(settings.HasChanged());

            // The constructor that takes a user and password turns AlwaysPrompt off, and the new
            // settings already count as changed.
            FtpSiteSettings fixedLogon = new FtpSiteSettings("Home", "host", "user", "secret");
            Assert.False(fixedLogon.AlwaysPrompt);
            Assert.True(fixedLogon.HasChanged());
        }

        [Fact]
        public void IisInterfaceLoadsTheIisModuleAndFindsNoIis()
        {
            var query = new BribeRia.IIS.Interface.QueryInterface();
            var iis = query.GetInterface();
            Assert.Equal("BribeRia.IIS.Manager", iis.GetType().FullName);
            Assert.True(iis.Initialise("Default Web Site", "localhost", new Hashtable()));
            // Initialise returns true although GetIISVersion reports 0.
            Assert.Equal(0, query.GetIISVersion());
        }
    }
}
