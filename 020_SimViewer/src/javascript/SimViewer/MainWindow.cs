/*
 * Runs a browser window that serves pages from a local Cassini web server over a "www" folder and
 * navigates to pages on it chosen from the command-line arguments. Only a MainWindow starts, stops
 * and records the server and asks before closing; a Popup is created when a page opens a new
 * window, and PopupCounter tracks how many are open. ScriptInterface is handed to the browser as
 * its scripting object, so page script can open and save dialogs, lock files and exit, and its
 * OpenFile event leads back to NavigateToOpen. The server port is kept in the registry and reset
 * to 0 on shutdown. DisableBrowserKeysFilter swallows browser hotkeys for the whole process.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Dramevan.Shared;
using Microsoft.Win32;
using Server = Cassini.Server;
using UnifiedTools;
using Utils;

namespace SimViewerBrowser
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Popup windows skip argument parsing, server start, server stop, the exit dialogs and the
        /// shutdown wait; only MainWindow owns the server.
        /// </summary>
        public enum WindowType
        {
            Popup,
            MainWindow
        }

        /// <summary>
        /// The server root maps straight onto playerPhysicalPath, so page URLs need no prefix after
        /// the port.
        /// </summary>
        private const string playerVirtualPath = "/";
        /// <summary>
        /// Passed to ProcessManager.EnsureShutdown once the main window has closed.
        /// </summary>
        private const int MaxShutdownTime = 4000;
        /// <summary>
        /// Set by "-configure"; it selects the setup page at start, and StopRecording then
        /// maximizes a normal-sized window.
        /// </summary>
        private bool _startInConfiguration;
        /// <summary>
        /// Set by "-minimized"; it keeps the Shown handler from maximizing the window.
        /// </summary>
        private bool _runMinimized;
        private WindowType windowType;
        private Server playerServer;
        private string playerPhysicalPath;
        /// <summary>
        /// Set once the user confirms exit, so the next FormClosing skips exitApplication and goes
        /// straight to saving settings and stopping the server.
        /// </summary>
        private bool _overrideExitApplicationDialogs;

        /// <summary>
        /// Starts nonzero, so the PlayerPort getter reads the registry only after the field has
        /// been set to 0, as StopServers does.
        /// </summary>
        private int playerPort = 6681;
        /// <summary>
        /// Covers the window from Load until the first navigation finishes.
        /// </summary>
        private Splash splash = new Splash();

        /// <summary>
        /// The getter fills a zero field from the "Port" registry value, defaulting to 6681; the
        /// setter does nothing for an unchanged value and otherwise writes "Port" and "ServerName",
        /// with an empty name when the port is 0.
        /// </summary>
        private int PlayerPort
        {
            get
            {
                try
                {
                    if (playerPort == 0)
                    {
                        var key = Registry.CurrentUser.CreateSubKey("Software\\TelbeTra\\SimViewer\\");
                        // A "Port" value that is not stored as an integer makes this cast throw;
                        // the catch logs it and the field keeps its old value.
                        playerPort = (int)key.GetValue("Port", 6681);
                    }
                }
                catch
                {
                    Log.writeLine("Unable to read portnumber from registry for SimViewer.");
                }
                return playerPort;
            }
            set
            {
                if (playerPort == value)
                {
                    return;
                }
                playerPort = value;
                try
                {
                    var key = Registry.CurrentUser.CreateSubKey("Software\\TelbeTra\\SimViewer\\");
                    key.SetValue("Port", playerPort);
                    key.SetValue("ServerName", playerPort == 0 ? "" : Dns.GetHostName());
                }
                catch
                {
                    Log.writeLine("Unable to write portnumber to registry entry for SimViewer.");
                }
            }
        }

        /// <summary>
        /// The requested port goes straight to the server, and the port it reports back is stored
        /// through PlayerPort, which also writes it to the registry. Any failure is logged and
        /// returns false, and Load then closes the window.
        /// </summary>
        private bool StartServers(int _port = 0)
        {
            Log.writeLine("Start Server");
            var useTray = false;
            try
            {
                playerServer = new Server(_port, playerVirtualPath, playerPhysicalPath, useTray);
                playerServer.Start();
                PlayerPort = playerServer.Port;
            }
            catch (Exception e)
            {
                Log.writeLine(String.Format("Cannot start webserver\nError: {0}\nTrace: {1}", e.Message, e.StackTrace));
                return false;
            }
            Log.writeLine(String.Format("Playerport: {0}", PlayerPort));
            return true;
        }
        /// <summary>
        /// Prefers a "www" folder next to the executable, then one four levels up; if neither
        /// exists, playerPhysicalPath stays null and is passed to the server as null.
        /// </summary>
        private void setupApplicationPaths()
        {
            Log.writeLine("Checking application paths");
            if (Directory.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "www")))
            {
                playerPhysicalPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "www");
            }
            else
            {
                var releaseFolderPath = "..\\..\\..\\..\\www";
                if (Directory.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, releaseFolderPath)))
                {
                    playerPhysicalPath = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, releaseFolderPath));
                }
            }
            Log.writeLine("Running from physical path: " + playerPhysicalPath);

        }
        /// <summary>
        /// Popups return at once because they never start a server.
        /// </summary>
        private void StopServers()
        {
            if (windowType == WindowType.Popup) return;
            try
            {
                if (playerServer != null)
                {
                    // Zeroing the port first writes Port 0 and an empty ServerName to the registry
                    // even if Stop then throws.
                    PlayerPort = 0;
                    playerServer.Stop();
                    playerServer = null;
                }
            }
            catch (Exception e)
            {
                Log.writeLine(e.ToString());
            }
        }

        private string getStartUrl()
        {
            // Reads the field, not the property, so building URLs never touches the registry.
            return "http://localhost:" + playerPort;
        }

        private void NavigateToMainPage()
        {
            browser.Navigate(getStartUrl());
        }

        public void NavigateToDebrief(Guid sessionId)
        {
            string address = getStartUrl() + "/Simulation/Details/" + sessionId;
            browser.Navigate(address);
        }

        public void NavigateToOpen(string filename)
        {
            // The file name is percent-encoded so drive colons, backslashes and spaces survive the
            // query; "C:\a b.ssx" becomes "C%3A%5Ca%20b.ssx".
            browser.Navigate(getStartUrl() + "/SimViewer/Open?filename=" + Uri.EscapeDataString(filename));
        }

        public void NavigateToSetup()
        {
            browser.Navigate(getStartUrl() + "/Configuration/Index?minimize=true");
        }

        private void ShowError(string err)
        {
            MessageBox.Show(err, "Session Viewer");
        }

        private void browser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Show external website in default browser
            var uri = e.Url.ToString();
            // Any URL outside the local server that is not "about:" or "javascript:" is cancelled
            // here and handed to the system's default handler, and so are the listed elmah export
            // pages even though they are local.
            if ((!uri.StartsWith(getStartUrl()) && !uri.StartsWith("about:") && !uri.StartsWith("javascript:"))
                // Also open the following elmah urls in the default browser
                || uri.Contains("elmah.axd/rss")
                || uri.Contains("elmah.axd/digestrss")
                || uri.Contains("elmah.axd/download")
                || uri.Contains("elmah.axd/html")
                || uri.Contains("elmah.axd/xml")
                || uri.Contains("elmah.axd/json"))
            {
                e.Cancel = true;
                Process.Start(e.Url.ToString());
            }
        }

        /// <summary>
        /// Attached in browser_Navigated; it logs page script errors and leaves Handled false so
        /// the browser still handles the error itself.
        /// </summary>
        private void Window_Error(object sender, HtmlElementErrorEventArgs e)
        {
            Log.writeLine("Js error occurred: description = " + e.Description + ", handled = " + e.Handled.ToString() + ", linenumber = " + e.LineNumber.ToString() + ", url = " + e.Url);
            e.Handled = false; // true = kill dialog
        }

        /// <summary>
        /// Sizes the splash to 99% of the form at the top-left and keeps it above the browser; it
        /// is called on load and on each browser resize until the first navigation.
        /// </summary>
        private void adjustSplash()
        {
            splash.Width = (int)(Width * 0.99);
            splash.Height = (int)(Height * 0.99);
            var p = new System.Drawing.Point(0, 0);
            splash.Location = p;
            splash.BringToFront();
        }

        private void browser_DocumentTitleChanged(object sender, EventArgs e)
        {
            // Subscribed in the constructor, so popups, which skip Load, also take their title
            // from the page.
            Text = browser.DocumentTitle;
        }

        /// <summary>
        /// Initialize a new instance of the MainWindow class.
        /// </summary>
        public MainWindow(WindowType windowType)
        {
            // Message filters are application-wide, and each new window, popups included, adds
            // another instance.
            Application.AddMessageFilter(new DisableBrowserKeysFilter());
            this.windowType = windowType;
            InitializeComponent();
            browser.ScrollBarsEnabled = true;
            // A zero saved width or height means there are no saved bounds to restore, so Windows
            // picks them; otherwise the bounds written by FormClosing are reused.
            if (SimViewerBrowser.Properties.Settings.Default.Width == 0 || SimViewerBrowser.Properties.Settings.Default.Height == 0)
            {
                this.StartPosition = FormStartPosition.WindowsDefaultBounds;
            }
            else
            {
                FormUtil.placeWindow(this, SimViewerBrowser.Properties.Settings.Default.Left, SimViewerBrowser.Properties.Settings.Default.Top, SimViewerBrowser.Properties.Settings.Default.Width, SimViewerBrowser.Properties.Settings.Default.Height);
            }
            BringToFront();

			browser.DocumentTitleChanged += browser_DocumentTitleChanged;
        }

        private void MainWindow_Load(object sender, EventArgs e)
        {
            // Popups get their page from NewWindow2, so they skip startup entirely.
            if (windowType == WindowType.Popup) return;

            // Stays 6681 unless a "-p" argument changes it.
            int port = 6681;
            string sourceFile = "";

            Log.writeLine("Initializing application");
            browser.ScrollBarsEnabled = true;

            try
            {
                var args = Environment.GetCommandLineArgs();
                if (args != null)
                {
                    // args[0] is the executable, so the first real argument is taken as a file
                    // unless it is a flag.
                    if (args.Length > 1 && !args[1].StartsWith("-"))
                    {
                        sourceFile = args[1];
                    }
                    if (args.Contains("-minimized"))
                    {
                        _runMinimized = true;
                    }
                    if (args.Contains("-configure"))
                    {
                        _startInConfiguration = true;
                    }
                    // "-p7000" gives 7000; "-pabc" fails to parse and gives 0; a bare "-p" is
                    // ignored because of the length test, leaving 6681.
                    string portArg = args.FirstOrDefault(x => x.StartsWith("-p") && x.Length > 2);
                    if (!String.IsNullOrEmpty(portArg) && !int.TryParse(portArg.Substring(2), out port))
                    {
                        // No port specified
                        port = 0;
                    }
                }
                foreach (var arg in args)
                {
                    Log.writeLine("arg: " + arg);
                }
                writeSystemInfoToLog();
                checkProxySettings();
                setupApplicationPaths();

                this.Controls.Add(splash);
                adjustSplash();
                // Both handlers detach themselves on the first Navigated event, ending the splash
                // handling.
                browser.Navigated += browser_Navigated;
                browser.Resize += browser_Resize;

                // Any port that is not positive, such as from "-p-5", is passed as 0.
                if (!StartServers(port > 0 ? port : 0))
                {
                    Log.writeLine("Servers could not be started! Closing.");
                    Close();
                    return;
                }
                Log.writeLine("Server started.");

                var script = new ScriptInterface(this);
                // Invoke runs the navigation on the form's thread.
                script.OpenFile += (s, ee) => Invoke(new Action(() => NavigateToOpen(ee.Filename)));

                browser.ObjectForScripting = script;

                // A file argument wins over "-configure", which wins over the start page.
                if (!String.IsNullOrEmpty(sourceFile))
                {
                    Log.writeLine("Opening ssx: " + sourceFile);
                    NavigateToOpen(sourceFile);
                }
                else if (_startInConfiguration)
                {
                    Log.writeLine("Showing live view page");
                    NavigateToSetup();
                }
                else
                {
                    Log.writeLine("Showing startpage");
                    NavigateToMainPage();
                }

                // "-minimized" takes precedence over the saved maximized state.
                if (_runMinimized)
                {
                    WindowState = FormWindowState.Minimized;
                }
                else if (SimViewerBrowser.Properties.Settings.Default.IsMaximized)
                {
                    WindowState = FormWindowState.Maximized;
                }
            }
            catch (Exception ee)
            {
                // Any failure during startup shows a localized error and disposes the window.
                Log.writeLine(ee.ToString());
                string message = AppResources.MainWindow_ApplicationFailsToLoadErrorMessage;
                Log.writeLine("Error during startup: " + message);
                ShowError(message);
                CloseApplication();
            }
        }

        /// <summary>
        /// This handler has no window type check, so popups are maximized too.
        /// </summary>
        private void MainWindow_Shown(object sender, EventArgs e)
        {
            // Maximizes the window after it is shown, unless started minimized
            if (!_runMinimized)
            {
                WindowState = FormWindowState.Maximized;
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Default handling runs first, and a restore system command then also calls Restore.
            base.WndProc(ref m);

            const int WM_SYSCOMMAND = 0x0112;
            const int SC_RESTORE = 0xF120;
            if (m.Msg == WM_SYSCOMMAND && (int)m.WParam == SC_RESTORE)
            {
                this.Restore();
            }
        }

        private void checkProxySettings()
        {
            // Applies only when the hosted browser reports major version 6 and the proxy is
            // enabled without bypassing local addresses, since every page comes from the local
            // server.
            if (browser.Version.Major == 6 && FormUtil.proxyIsEnabled() && !FormUtil.proxyBypassesLocalAddresses())
            {
                Log.writeLine("A proxy server is installed and it does not bypass local addresses -- displaying error message.");
                string message = AppResources.MainWindow_ProxyServerInstalledMessage;
                ShowError(message);
                CloseApplication();
            }
        }

        /// <summary>
        /// Disposes the browser before the form.
        /// </summary>
        private void CloseApplication()
        {
            if (browser != null && !browser.IsDisposed)
            {
                browser.Dispose();
            }

            Dispose();
        }

        private void browser_Resize(object sender, EventArgs e)
        {
            adjustSplash();
        }

        /// <summary>
        /// Runs once: the first completed navigation removes the splash, detaches this handler and
        /// the resize handler, and hooks script errors only on that first document's window.
        /// </summary>
        private void browser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            browser.Navigated -= browser_Navigated;
            browser.Resize -= browser_Resize;

            Controls.Remove(splash);

            if (browser.Document != null)
            {
                browser.Document.Window.Error += Window_Error;
            }
        }

        /// <summary>
        /// Treats the build number as a day count after the base date; build 100 gives a date 100
        /// days after it. The base string reads the same whether the culture puts day or month
        /// first.
        /// </summary>
        private static DateTime BuildDate()
        {
            var buildDateTime = DateTime.Parse("1/1/2000");
            var _assemblyVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            buildDateTime = buildDateTime.AddDays(_assemblyVersion.Build);
            return buildDateTime;
        }

        private void writeSystemInfoToLog()
        {
            var _assemblyVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            Log.writeLine("SimViewer.exe was built at: " + BuildDate().ToShortDateString());
            Log.writeLine("Current version: " + _assemblyVersion.Major.ToString() + "." + _assemblyVersion.MajorRevision.ToString());
            Log.writeLine("Internet explorer version: " + browser.Version.ToString());
            Log.writeLine("OS Version: " + Environment.OSVersion.VersionString);
        }

        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Popups close without dialogs, saving or server shutdown.
            if (windowType != WindowType.MainWindow) return;

            // If exitApplication returns false after the user confirms, this close is cancelled,
            // but the flag it set lets the next close, such as one from Application.Exit, skip the
            // dialogs.
            if (_overrideExitApplicationDialogs || exitApplication())
            {
                try
                {
                    // Save window size and position on closing
                    if (WindowState == FormWindowState.Normal)
                    {
                        SimViewerBrowser.Properties.Settings.Default.Left = Left;
                        SimViewerBrowser.Properties.Settings.Default.Top = Top;
                        SimViewerBrowser.Properties.Settings.Default.Width = Width;
                        SimViewerBrowser.Properties.Settings.Default.Height = Height;
                    }
                    SimViewerBrowser.Properties.Settings.Default.IsMaximized = WindowState == FormWindowState.Maximized;
                    SimViewerBrowser.Properties.Settings.Default.Save();

                    // Asks the page to shut down and waits before the server is stopped.
                    browser.Document.InvokeScript("shutdownSimViewer");
                    Thread.Sleep(2000);
                    browser = null;
                    StopServers();
                }
                catch (Exception ex)
                {
                    // Errors are logged and the close continues.
                    Log.writeLine(ex.ToString());
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void MainWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (windowType == WindowType.Popup) return;
            // Runs only for the main window, after it has closed.
            ProcessManager.EnsureShutdown(MaxShutdownTime);
        }

        /// <summary>
        /// The new window opens inside a popup MainWindow whose browser is handed back as PPDisp;
        /// the popup is counted now and uncounted when it closes.
        /// </summary>
        private void browser_NewWindow2(object sender, NewWindow2EventArgs e)
        {
            var debrief = new MainWindow(MainWindow.WindowType.Popup);
            PopupCounter.increment();
            debrief.Show();
            debrief.FormClosed += popup_FormClosed;
            e.PPDisp = debrief.browser.Application;
        }

        void popup_FormClosed(object sender, FormClosedEventArgs e)
        {
            PopupCounter.decrement();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            browser.Document.ExecCommand("Copy", false, null);
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            browser.Document.ExecCommand("Paste", false, null);
        }

        public bool exitApplication()
        {
            // The control box stays hidden while a dialog is up; a declined dialog shows it again.
            ControlBox = false;
            // With no document loaded there is nothing to stop, so closing proceeds.
            if (browser.Document == null)
            {
                return true;
            }
            if (!String.IsNullOrEmpty(browser.Document.Cookie))
            {
                // A "lang" cookie sets the resource culture so the dialog text matches the page
                // language; "lang=de; x=1" selects "de", while "lang=" leaves the culture
                // unchanged.
                foreach (var cookie in browser.Document.Cookie.Split(';'))
                {
                    var cookieResult = cookie.Trim().Split('=');
                    if (cookieResult[0] == "lang")
                    {
                        SetResourceCulture(cookieResult[1]);
                    }
                }
            }
            if (windowType == WindowType.MainWindow)
            {
                // Open popups choose the multi-window warning; either way Ok defers closing to
                // StopRecording.
                if (PopupCounter.getCount() > 0)
                {
                    var message = new SessionViewerMessageBox { StartPosition = FormStartPosition.CenterParent, MessageText = AppResources.MainWindow_MoreThanOneWindowErrorMessage };
                    message.ShowDialog(this);
                    if (message.Ok)
                    {
                        _overrideExitApplicationDialogs = true;
                        return StopRecording("window.external.closeApplication()");
                    }

                    ControlBox = true;
                }
                else
                {
                    var message = new SessionViewerMessageBox { StartPosition = FormStartPosition.CenterParent, MessageText = AppResources.MainWindow_ExitApplicationErrorMessage };
                    message.ShowDialog(this);
                    if (message.Ok)
                    {
                        _overrideExitApplicationDialogs = true;
                        return StopRecording("window.external.closeApplication()");
                    }

                    ControlBox = true;
                }
            }
            // Popups and declined dialogs both report that the window must stay open.
            return false;
        }

        void SetResourceCulture(string lang)
        {
            if (String.IsNullOrEmpty(lang)) return;
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(lang);
            // The culture is replaced only when it differs, and then resources, UI text and
            // formatting switch together.
            if (AppResources.Culture == null || AppResources.Culture.Equals(ci) == false)
            {
                AppResources.Culture = ci;
                Thread.CurrentThread.CurrentUICulture = ci;
                Thread.CurrentThread.CurrentCulture = ci;
            }
        }

        private void browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Runs on every completed document, with no callback.
            StopRecording(null);
        }

        private bool StopRecording(object callback)
        {
            // On elmah pages no stop script is called, and true lets the caller close at once.
            if (browser.Url != null && browser.Url.ToString().Contains("elmah.axd"))
            {
                return true;
            }
            // The callback string is handed to the page script; the one exitApplication passes
            // names closeApplication on this scripting object.
            browser.Document.InvokeScript("stopSimViewer",
                                          new[]
                                              {
                                                  callback
                                              });
            if (_startInConfiguration && WindowState == FormWindowState.Normal)
            {
                WindowState = FormWindowState.Maximized;
            }
            // False tells exitApplication's caller to keep the window open for now.
            return false;
        }

        private void browser_OnF5(object sender, EventArgs e)
        {
            browser.Refresh();
        }
    }

    /// <summary>
    /// ComVisible is required for the browser to accept this object as ObjectForScripting; its
    /// public methods are what page script can call.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class ScriptInterface
    {
        /// <summary>
        /// Stays null if construction fails; saveFileAsDialog then falls back to the documents
        /// folder.
        /// </summary>
        UnifiedTools.FileLocationManager _fileLocationManager;
        public event EventHandler<OpenFileEventArgs> OpenFile;
        readonly Form _form;
        /// <summary>
        /// Holds the current file open for reading while sharing read and write, which blocks
        /// deleting or renaming it until unlockFile.
        /// </summary>
        FileStream _fileLock;

        public ScriptInterface(Form form)
        {
            // The form is used to own dialogs, marshal calls and change the window's title and
            // state.
            _form = form;
            try
            {
                _fileLocationManager = new FileLocationManager(true, Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Zalrevel Medical\\SimSW\\", "en");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Shows the open file dialog, raises the OpenFile event, and returns
        /// true if a file was selected
        /// </summary>
        /// <returns></returns>
        public bool openFile()
        {
            bool result = false;
            // Invoke blocks until the dialog closes on the form's thread, so the result set inside
            // the lambda is ready for the return; without an OpenFile subscriber the result stays
            // false.
            _form.Invoke(new Action(() =>
                                        {
                                            var openFileDialog = new OpenFileDialog();
                                            openFileDialog.Filter = "Simulation Activity File|*.ssx";
                                            if (openFileDialog.ShowDialog(_form) == DialogResult.OK &&
                                                OpenFile != null)
                                            {
                                                // The previous lock is released before the handler
                                                // opens the newly chosen file.
                                                unlockFile();
                                                OpenFile(this, new OpenFileEventArgs { Filename = openFileDialog.FileName });
                                                result = true;
                                            }
                                        }));
            return result;
        }

        public string saveFileAsDialog(string filename, string path = "")
        {
            try
            {
                // Only an empty string gets a default folder; null is passed through unchanged.
                if (path == "")
                {
                    // Stays the documents folder if the next line throws, for example when
                    // _fileLocationManager is null.
                    path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    // Get the MyDocuments path with subfolders
                    path = _fileLocationManager.GetPathWithoutCategory(FileLocationEnum.FileBasePathSsx, true, false);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = filename;
            saveFileDialog.InitialDirectory = path;
            saveFileDialog.Filter = "Simulation Activity File|*.ssx";
            // Returns the chosen full path, or null when the dialog is cancelled.
            if (saveFileDialog.ShowDialog(_form) == DialogResult.OK)
            {
                return saveFileDialog.FileName;
            }
            return null;
        }

        public void lockFile(string path)
        {
            // Releasing first keeps a single lock at a time; FileMode.Open throws if the path does
            // not exist.
            unlockFile();
            _fileLock = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        }

        public void unlockFile()
        {
            // Calling this with no lock held does nothing.
            if (_fileLock != null)
                _fileLock.Close();
            _fileLock = null;
        }

        public void closeApplication()
        {
            // Application.Exit raises FormClosing on open forms, so the main window still saves
            // settings and stops the server.
            Application.Exit();
        }

        public void showIsLicensed()
        {
            // A missing or non-numeric variable parses to 0; only the value 2 selects the first
            // title.
            string environmentTest = Environment.GetEnvironmentVariable("ZALREVEL_SIMVIEWER");
            int environmentTestAsValue = 0;
            int.TryParse(environmentTest, out environmentTestAsValue);
            if (environmentTestAsValue == 2)
            {
                _form.Text = "SimView Mobile Full License";
            }
            else
            {
                _form.Text = "Session Viewer Full License";
            }
        }

        public void openUrl(string url)
        {
            // The URL is handed to the system's default handler.
            Process.Start(url);
        }

        /// <summary>
        /// Opens a file with an absolute path or relative of the startup folder
        /// </summary>
        public void openFileRelativePath(string relativePath)
        {
            try
            {
                // Path.Combine returns the second argument itself when it is rooted, so
                // "docs\x.pdf" resolves under the startup folder while "C:\x.pdf" is used as
                // given.
                Process.Start(Path.Combine(Application.StartupPath, relativePath));
            }
            catch (Exception)
            {
                Log.writeLine("Could not open file: " + relativePath);
            }
        }

        public void MinimizeForm()
        {
            // Lets page script minimize the window.
            _form.WindowState = FormWindowState.Minimized;
        }
    }

    /// <summary>
    /// Carries the file chosen in openFile to the handler attached in Load, which navigates to the
    /// open page.
    /// </summary>
    public class OpenFileEventArgs : EventArgs
    {
        public string Filename { get; set; }
    }

    public class SaveFileEventArgs : EventArgs
    {
        public string Filename { get; set; }
        public Guid SimulationId { get; set; }
    }

    /// <summary>
    /// Filter used to disable the following IE functionality 
    /// when hosting a WebBrowser control on a form
    /// <list type="">
    /// <item>Back button</item>
    /// <item>Favorites</item>
    /// <item>Forward button</item>
    /// <item>Home</item>
    /// <item>Refresh</item>
    /// <item>Search</item>
    /// <item>Stop</item>
    /// </list>
    /// </summary>
    [System.Security.Permissions.SecurityPermission(
       System.Security.Permissions.SecurityAction.LinkDemand,
       Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
    public class DisableBrowserKeysFilter : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;
        private const int WM_SYSKEYDOWN = 0x0104;

        /// <summary>
        /// Returning true swallows the message for the whole process; false lets it through.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            Keys c = (Keys)(int)m.WParam & Keys.KeyCode;
            // Reads the live modifier state at filtering time, not the state stored in the
            // message.
            bool ctrlPress = ((Control.ModifierKeys & Keys.Control) != 0);
            // Filter out Ctrl-P & Ctrl-N
            if ((c == Keys.P || c == Keys.N) & ctrlPress)
                return true;

            // Alt combinations and F10 arrive as WM_SYSKEYDOWN, so none of them reach any window.
            if (m.Msg == WM_SYSKEYDOWN)
            {
                return true;
            }
            // Filter back/forward/search hotkeys
            var hotKeys = new List<Keys>();
            hotKeys.Add(Keys.BrowserBack);
            hotKeys.Add(Keys.BrowserFavorites);
            hotKeys.Add(Keys.BrowserForward);
            hotKeys.Add(Keys.BrowserHome);
            hotKeys.Add(Keys.BrowserRefresh);
            hotKeys.Add(Keys.BrowserSearch);
            hotKeys.Add(Keys.BrowserStop);
            hotKeys.Add(Keys.F5);
            // Only key-down is filtered; the matching key-up messages still pass.
            if (m.Msg == WM_KEYDOWN && hotKeys.Contains(c))
            { return true; }

            return false;
        }
    }

    /// <summary>
    /// The count is static and shared by all windows, and the lock guards each read and update;
    /// NewWindow2 increments it, a popup's FormClosed decrements it, and exitApplication reads it
    /// to choose its message.
    /// </summary>
    class PopupCounter
    {
        private static int popUpCount = 0;
        private static readonly object popUpLock = new object();
        public static int getCount()
        {
            lock (popUpLock)
            {
                return popUpCount;
            }
        }

        public static void increment()
        {
            lock (popUpLock)
            {
                popUpCount++;
            }
        }

        public static void decrement()
        {
            lock (popUpLock)
            {
                popUpCount--;
            }
        }
    }
}
