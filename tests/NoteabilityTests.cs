/*
 * Runs Noteability end to end against a separate editor process. The editor is first registered
 * under App Paths for this assembly's product version. Noteability then starts it and returns a
 * tcp remoting uri, and the test waits for the opened event before forwarding document calls.
 * Events are recorded in arrival order and checked after the editor has exited.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BribeRia.Editor.ApplicationInterface;
using Xunit;

namespace Security.Tests
{
    public class NoteabilityTests
    {
        [Fact]
        public void NoteabilityStartsTheEditorForwardsCallsAndRelaysItsEvents()
        {
            // The editor's installer part: register the stand-in for the version Noteability looks up.
            Process register = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                "BribeRia.Sense.exe") + "\" /register " + Application.ProductVersion) { UseShellExecute = false });
            // The test waits for registration to finish so that CreateEditorInstance finds the
            // path it registered.
            register.WaitForExit();

            Noteability noteability = new Noteability();
            List<string> events = new List<string>();
            // The events arrive through remoting callbacks on other threads, so the test blocks on
            // these handles rather than checking at once.
            ManualResetEvent opened = new ManualResetEvent(false), closing = new ManualResetEvent(false);
            noteability.ApplicationOpened += permitted => { events.Add("opened " + permitted); opened.Set(); };
            noteability.DocumentOpened += () => events.Add("document opened");
            noteability.DocumentChanged += () => events.Add("changed");
            noteability.DocumentClosed += () => events.Add("document closed");
            noteability.ApplicationClosing += () => { events.Add("closing"); closing.Set(); };

            Assert.StartsWith("tcp://", noteability.CreateEditorInstance());
            // The editor gets up to 30 seconds to start and hand back its interface;
            // ApplicationOpened is expected to report True.
            Assert.True(opened.WaitOne(30000));
            Assert.True(noteability.InterfaceInitialised);
            string document = Path.GetTempFileName();
            noteability.OpenDocument(document, false);
            noteability.NewAnnotation("note", "n1", 7, 2);
            noteability.Navigate("n1");
            Assert.Equal(7, noteability.CurrentLineNumber);
            Assert.True(noteability.CloseDocument());
            noteability.ExitApplication();
            // ExitApplication returns before the closing event arrives, so the test waits up to 10
            // seconds for it.
            Assert.True(closing.WaitOne(10000));
            noteability.Close();

            Assert.Equal(new[] { "opened True", "document opened", "changed", "document closed", "closing" }, events);
            // After Close the interface is no longer initialised.
            Assert.False(noteability.InterfaceInitialised);
            File.Delete(document);
        }
    }
}
