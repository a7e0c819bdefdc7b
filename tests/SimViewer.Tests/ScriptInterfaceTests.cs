using System;
using System.IO;
using System.Windows.Forms;
using SimViewerBrowser;
using Xunit;

namespace SimViewer.Tests
{
    /// <summary>The window's bridge to its pages (window.external).</summary>
    [Collection("Display")]
    public class ScriptInterfaceTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "simviewer-tests-" + Guid.NewGuid().ToString("N"));

        public ScriptInterfaceTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private string Ssx(string name)
        {
            var path = Path.Combine(_folder, name);
            File.WriteAllText(path, "<SimulationActivity />");
            return path;
        }

        private static bool IsFree(string path)
        {
            try
            {
                new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        [Fact]
        public void OpenFile_OpensTheChosenSessionAndReleasesTheLockedOne()
        {
            var locked = Ssx("Locked.ssx");
            var chosen = Ssx("Chosen.ssx");
            var form = new Form();
            var script = new ScriptInterface(form);
            string opened = null;
            script.OpenFile += (s, e) => opened = e.Filename;
            bool result = false, cancelled = true;
            Display.Run(form, () =>
            {
                script.lockFile(locked);
                Display.AnswerFileDialog(form, null, false);
                cancelled = script.openFile();
                Assert.False(IsFree(locked));
                Display.AnswerFileDialog(form, chosen, true);
                result = script.openFile();
            });
            Assert.False(cancelled);
            Assert.True(result);
            Assert.Equal(chosen, opened);
            Assert.True(IsFree(locked));
        }

        [Fact]
        public void SaveFileAsDialog_StartsInTheUsersSessionFolderUnlessAFolderIsGiven()
        {
            var sessions = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Zalrevel Simulation");
            var form = new Form();
            var script = new ScriptInterface(form);
            string inSessions = null, inFolder = null, cancelled = "";
            Display.Run(form, () =>
            {
                Display.AnswerFileDialog(form, null, true);
                inSessions = script.saveFileAsDialog("Case 1.ssx");
                Display.AnswerFileDialog(form, null, true);
                inFolder = script.saveFileAsDialog("Case 2.ssx", _folder);
                Display.AnswerFileDialog(form, null, false);
                cancelled = script.saveFileAsDialog("Case 3.ssx", _folder);
            });
            Assert.Equal(Path.Combine(sessions, "Case 1.ssx"), inSessions);
            Assert.True(Directory.Exists(sessions));
            Assert.Equal(Path.Combine(_folder, "Case 2.ssx"), inFolder);
            Assert.Null(cancelled);
        }

        [Fact]
        public void LockFile_HoldsTheSessionUntilUnlockedOrAnotherIsLocked()
        {
            var first = Ssx("First.ssx");
            var second = Ssx("Second.ssx");
            var script = new ScriptInterface(new Form());

            script.lockFile(first);
            Assert.False(IsFree(first));
            script.lockFile(second);
            Assert.True(IsFree(first));
            Assert.False(IsFree(second));
            script.unlockFile();
            Assert.True(IsFree(second));

            script.lockFile(first);
            Assert.Throws<FileNotFoundException>(() => script.lockFile(Path.Combine(_folder, "Missing.ssx")));
            Assert.True(IsFree(first));
        }

        [Theory]
        [InlineData("2", "SimView Mobile Full License")]
        [InlineData("1", "Session Viewer Full License")]
        public void ShowIsLicensed_TitlesTheWindowByTheLicenceTheServerFound(string simViewer, string title)
        {
            var form = new Form();
            var previous = Environment.GetEnvironmentVariable("ZALREVEL_SIMVIEWER");
            Environment.SetEnvironmentVariable("ZALREVEL_SIMVIEWER", simViewer);
            try
            {
                new ScriptInterface(form).showIsLicensed();
            }
            finally
            {
                Environment.SetEnvironmentVariable("ZALREVEL_SIMVIEWER", previous);
            }
            Assert.Equal(title, form.Text);
        }

        [Fact]
        public void CloseApplication_EndsTheWindowsMessageLoop()
        {
            var form = new Form();
            var script = new ScriptInterface(form);
            var closing = CloseReason.None;
            form.FormClosing += (s, e) => closing = e.CloseReason;
            var loop = new System.Threading.Thread(() =>
            {
                form.Shown += (s, e) => script.closeApplication();
                Application.Run(form);
            });
            loop.SetApartmentState(System.Threading.ApartmentState.STA);
            loop.Start();
            Assert.True(loop.Join(30000));
            Assert.Equal(CloseReason.ApplicationExitCall, closing);
        }
    }
}
