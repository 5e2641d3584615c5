using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Security.Tests
{
    /// <summary>
    /// Answers the modal windows (dialogs, message boxes) that open while an action runs, as a
    /// user would, and tells which ones opened.
    /// </summary>
    static class Dialogs
    {
        public static List<string> Answer(DialogResult result, Action action)
        {
            List<string> opened = new List<string>();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        opened.Add(form.Text);
                        form.DialogResult = result;
                    }
                };
                timer.Start();
                action();
            }
            return opened;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }
    }
}
