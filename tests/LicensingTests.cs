/*
 * Tests the licensing windows and LicenseSupport under a fresh application name, so each test
 * starts with no licence stored. Windows that raise a modal prompt while they are constructed are
 * built inside Dialogs.Answer, which answers every modal window with a fixed result and returns
 * the titles of those that opened. Dialogs.Find then reaches controls by name. The usual outcome
 * checked is an invalid licence with key entry locked. One test runs a separate licence server
 * process, and another writes a folder path under App Paths, which Dispose removes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BribeRia.Licensing;
using Microsoft.Win32;
using Xunit;

namespace Security.Tests
{
    public class LicensingTests : IDisposable
    {
        // A fresh application name per test, so no licence or App Paths key is there before.
        readonly string app = "Test" + Guid.NewGuid().ToString("N");
        const string Version = "1.0";
        /// <summary>
        /// The key sits under App Paths for the test's application name, with one subkey per
        /// version holding the Path value.
        /// </summary>
        string KeyName { get { return @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\BribeRia." + app + ".exe"; } }

        public void Dispose()
        {
            // With false, DeleteSubKeyTree does not throw when the key was never created, as in
            // most tests.
            Registry.LocalMachine.DeleteSubKeyTree(KeyName, false);
        }

        /// <summary>
        /// Shared checks for a licensing window opened with no licence: the licence type text, the
        /// expiry box colour and the form icon.
        /// </summary>
        static void AssertInvalid(Control window)
        {
            Assert.Equal("Invalid", Dialogs.Find<TextBox>(window, "tbLicenseType").Text);
            Assert.Equal(System.Drawing.Color.Black, Dialogs.Find<TextBox>(window, "tbExpiryDate").BackColor);
            // The blank placeholder icon from the form's resources, not the default one.
            Assert.Equal(System.Drawing.Color.White.ToArgb(), ((Form)window).Icon.ToBitmap().GetPixel(8, 8).ToArgb());
        }

        [Fact]
        public void ViewAsksForAKeyThenOpensUnlicensedOnBuyLater()
        {
            LicenseView view = null;
            // Ignore answers the key prompt, which is the only modal window opened while the view
            // is built.
            var opened = Dialogs.Answer(DialogResult.Ignore, () => view = new LicenseView(app, Version));
            Assert.Equal(new[] { "Product Licensing" }, opened);
            AssertInvalid(view);
            // With no licence, the registration code control stays hidden.
            Assert.False(Dialogs.Find<RegistrationCodeControl>(view, "registrationCodeControl").Visible);
            view.Dispose();
        }

        [Fact]
        public void ViewEndsWhenTheKeyPromptIsCancelled()
        {
            LicenseView view = null;
            Dialogs.Answer(DialogResult.Cancel, () => view = new LicenseView(app, Version));
            // Cancelling the prompt disposes the view during its constructor, so the object
            // returned is already disposed.
            Assert.True(view.IsDisposed);
        }

        [Fact]
        public void OfflineShowsInvalidLicenceWithKeyEntryLocked()
        {
            LicenseOffline offline = null;
            Dialogs.Answer(DialogResult.Ignore, () => offline = new LicenseOffline(app, Version));
            AssertInvalid(offline);
            Assert.True(Dialogs.Find<TextBox>(offline, "tbProdKeyA").ReadOnly);
            // The registration code box shows five asterisks, not an empty string.
            Assert.Equal("*****", Dialogs.Find<TextBox>(offline, "tbRegCodeA").Text);
            Assert.False(Dialogs.Find<RadioButton>(offline, "rbIAgree").Enabled);
            offline.Dispose();
        }

        [Fact]
        public void OnlineSubmissionIsRefusedByTheLicenceServer()
        {
            // The server URL comes from the licensing assembly's own .config file, which must hold
            // exactly one add element. Only its port is used, with the server bound to 127.0.0.1.
            string config = typeof(LicenseOnline).Assembly.Location + ".config";
            string url = System.Xml.Linq.XDocument.Load(config).Descendants("add").Single().Attribute("value").Value;
            Uri uri = new Uri(url);
            // Standard output is redirected so that the test can read the server's lines: first
            // one containing "listening", later one starting with "refused POST" for the
            // submission.
            Process server = Process.Start(new ProcessStartInfo("mono",
                "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LicenceServer.exe") + "\" http://127.0.0.1:" + uri.Port + "/")
                { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                // Waiting for the listening line keeps the submission from being sent before the
                // server is up.
                Assert.Contains("listening", server.StandardOutput.ReadLine());
                LicenseOnline online = null;
                Dialogs.Answer(DialogResult.Ignore, () => online = new LicenseOnline(app, Version));
                AssertInvalid(online);
                online.Show();
                ProductKeyControl productKey = Dialogs.Find<ProductKeyControl>(online, "productKeyControl");
                // OnlineSubmission(true) switches the control to submitting online, so the Submit
                // click below reaches the server.
                productKey.OnlineSubmission(true);
                var opened = Dialogs.Answer(DialogResult.OK, () => Dialogs.Find<Button>(productKey, "btnSubmit").PerformClick());
                // The refusal shows one modal message, which is answered with OK.
                Assert.Equal(new[] { "BribeRia Licensing" }, opened);
                Assert.StartsWith("refused POST", server.StandardOutput.ReadLine());
                // A new LicenseSupport still reads Invalid, so the refused submission stored
                // nothing.
                Assert.Equal("Invalid", new LicenseSupport(app, Version).LicenseType);
                online.Dispose();
            }
            finally
            {
                // Kill runs in finally, so the server stops even when an assertion fails.
                server.Kill();
            }
        }

        [Fact]
        public void EvaluationModeShowsTheTermsWithoutAgreementButtons()
        {
            EvaluationMode evaluation = null;
            var opened = Dialogs.Answer(DialogResult.Ignore, () => evaluation = new EvaluationMode(app, Version));
            // Evaluation mode opens no modal prompt while it is built.
            Assert.Empty(opened);
            AssertInvalid(evaluation);
            evaluation.Show();
            // Visible is read after Show because Windows Forms reports Visible false for any
            // control on a form that was never shown.
            Assert.False(Dialogs.Find<RadioButton>(evaluation, "rbIAgree").Visible);
            evaluation.Dispose();
        }

        [Fact]
        public void LicensingDialogShowsInvalidWithKeyFieldsLocked()
        {
            // Licensing is built directly with the mode "Offline" and opens no prompt, so
            // Dialogs.Answer is not needed.
            Licensing licensing = new Licensing(app, Version, "Offline");
            AssertInvalid(licensing);
            TextBox tbLicA = Dialogs.Find<TextBox>(licensing, "tbLicA");
            Assert.Equal("", tbLicA.Text);
            Assert.True(tbLicA.ReadOnly);
            Assert.Equal("*****", Dialogs.Find<TextBox>(licensing, "tbRegCodeA").Text);
            licensing.Dispose();
        }

        [Fact]
        public void ProductLicensingKeyEntryRules()
        {
            ProductLicensing prompt = new ProductLicensing(app, Version);
            prompt.Show();
            // The five key groups are found by name; the first uses a different name pattern from
            // the other four.
            TextBox[] groups = new[] { "tbProductLicenseEntry1", "tbLicenseEntry2", "tbLicenseEntry3", "tbLicenseEntry4", "tbLicenseEntry5" }
                .Select(n => Dialogs.Find<TextBox>(prompt, n)).ToArray();
            Button ok = Dialogs.Find<Button>(prompt, "btnOK");

            groups[0].Text = "12a4";
            // A group given a non-digit is cleared: "12a4" leaves an empty box.
            Assert.Equal("", groups[0].Text);

            for (int i = 0; i < 4; i++)
                groups[i].Text = "1234";
            // OK stays disabled until all five groups are filled. Four groups of "1234" are not
            // enough; filling the fifth enables it.
            Assert.False(ok.Enabled);
            groups[4].Text = "5678";
            Assert.True(ok.Enabled);

            // The licence library is absent, so the key is refused: the prompt stays open.
            var opened = Dialogs.Answer(DialogResult.OK, () => ok.PerformClick());
            Assert.Equal(new[] { "BribeRia Licensing" }, opened);
            // After the refusal every group is emptied, OK is disabled again and DialogResult
            // stays None, so the prompt stays open.
            Assert.All(groups, g => Assert.Equal("", g.Text));
            Assert.False(ok.Enabled);
            Assert.Equal(DialogResult.None, prompt.DialogResult);
            // Nothing was stored: a new LicenseSupport reads an empty License.
            Assert.Equal("", new LicenseSupport(app, Version).License);
            prompt.Dispose();
        }

        [Fact]
        public void LicenseSupportReadsStatusKeyAndNoticePath()
        {
            LicenseSupport support = new LicenseSupport(app, Version);
            // With nothing stored, the status is Invalid, the key is empty, and a key in the
            // expected form still fails LicenseCheck.
            Assert.Equal(LicenseStatus.Invalid, support.LicenseStatus);
            Assert.Equal("", support.License);
            Assert.False(support.LicenseCheck("1234-5678-9012-3456-7890"));
            // With no App Paths entry yet, no notice path is returned.
            Assert.Null(support.GetLicenseAgreementPathName(false));

            // The Path value ends with a separator because the notice file name is appended to it
            // directly, as the expected path below shows.
            string folder = Path.Combine(Path.GetTempPath(), app) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(KeyName + @"\" + Version))
                key.SetValue("Path", folder);
            // The result is still null after the folder is registered and before the notice file
            // exists.
            Assert.Null(support.GetLicenseAgreementPathName(false));
            File.WriteAllText(folder + "BribeRia Licencing Notice.rtf", @"{\rtf1 Notice}");
            Assert.Equal(folder + "BribeRia Licencing Notice.rtf", support.GetLicenseAgreementPathName(true));

            // SetLicenseKeyToRegistry stores the key where a new LicenseSupport for the same
            // application and version reads it back.
            support.SetLicenseKeyToRegistry("1234-5678-9012-3456-7890");
            Assert.Equal("1234-5678-9012-3456-7890", new LicenseSupport(app, Version).License);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void MainEndsWithoutAWindowForOtherArguments()
        {
            // Main is private and static, so it is found by reflection. It is called with one
            // argument array that names no mode and one that names an unknown mode.
            MethodInfo main = typeof(Licensing).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            main.Invoke(null, new object[] { new[] { app, Version } });
            main.Invoke(null, new object[] { new[] { app, Version, "Unknown" } });
            // Neither call leaves a form open.
            Assert.Empty(Application.OpenForms.Cast<Form>());
        }
    }
}
