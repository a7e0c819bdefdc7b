using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SimViewer.Tests
{
    /// <summary>An X display for WinForms: the one in DISPLAY, else an Xvfb started for the tests.</summary>
    public class Display
    {
        public Display()
        {
            // Mono's file dialog starts in the last folder it used, else on the desktop, and refuses a name while that is missing
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            if (!String.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
                return;
            var number = Enumerable.Range(90, 20).First(n => !File.Exists("/tmp/.X" + n + "-lock"));
            // Xvfb is ended after this process has ended (not before: WinForms keeps its connection to the end)
            var script = String.Format("Xvfb :{0} -screen 0 1280x800x24 & x=$!; while kill -0 {1} 2>/dev/null; do sleep 1; done; kill $x",
                number, Process.GetCurrentProcess().Id);
            Process.Start(new ProcessStartInfo("sh", "-c \"" + script + "\"") { UseShellExecute = false });
            for (var i = 0; i < 50 && !File.Exists("/tmp/.X11-unix/X" + number); i++)
                Thread.Sleep(100);
            Environment.SetEnvironmentVariable("DISPLAY", ":" + number);
        }

        /// <summary>Runs a window's message loop on an STA thread; shown runs once the window is shown.</summary>
        public static void Run(Form form, Action shown)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                form.Shown += (s, e) =>
                {
                    try { shown(); }
                    catch (Exception ex) { error = ex; }
                    finally { if (!form.IsDisposed) form.Close(); }
                };
                Application.Run(form);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000), "the window's message loop did not end");
            if (error != null)
                throw new AggregateException(error);
        }

        /// <summary>Answers the file dialog that opens next as its user would: picks the file (if one is given), or
        /// presses its Open/Save or Cancel button.</summary>
        public static void AnswerFileDialog(Form owner, string fileName, bool accept)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Owner == owner && f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                if (fileName != null)
                    Controls<ComboBox>(dialog).First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                var buttons = accept ? new[] { "Open", "Save" } : new[] { "Cancel" };
                Controls<Button>(dialog).First(b => buttons.Contains(b.Text)).PerformClick();
            };
            timer.Start();
        }

        private static System.Collections.Generic.IEnumerable<T> Controls<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                    yield return (T)child;
                foreach (var inner in Controls<T>(child))
                    yield return inner;
            }
        }
    }

    [CollectionDefinition("Display")]
    public class DisplayCollection : ICollectionFixture<Display>
    {
    }
}
