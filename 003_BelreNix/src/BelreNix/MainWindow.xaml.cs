/*
 * Hosts the main viewer window, which loads a session from either an .ssx archive or a plain
 * folder and shows its parsed contents in tabs. Every load goes through ShowSession. It first
 * offers to close the current session, then shows the spinner and hands the path to a
 * BackgroundWorker. The worker unpacks the archive and any nested thx or scx files, decrypts every
 * file and returns the folder, which ShowTabs passes to the shared DebriefViewParser before
 * revealing only the tabs whose documents were found. The parser's SsxSaveFilePath marks an open
 * session; closing uses it to prompt for unsaved changes and delete the extracted folder.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows;
using Microsoft.Win32;
using BelreNix.ViewModels;
using Dramevan.Shared;
using System.Linq;
using BelreNix.Helpers;
using BelreNix.Views;
using BelreNix.Repositories;
using System.Reflection;

namespace BelreNix
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window
	{
		#region Fields

		/// <summary>
		/// Runs the unpack-and-decrypt step off the UI thread; only one load runs at a time,
		/// because ShowSession returns early while the worker is busy.
		/// </summary>
		private BackgroundWorker _backgroundWorker = new BackgroundWorker();
		/// <summary>
		/// One parser is reused across loads; it holds the current session's save path, the loaded
		/// documents and the view models bound to the tabs.
		/// </summary>
		private DebriefViewParser _debriefViewParser = new DebriefViewParser();

		#endregion

		#region ctor
		public MainWindow()
		{
			InitializeComponent();
			_backgroundWorker.DoWork += _backgroundWorker_DoWork;
			_backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
			_backgroundWorker.WorkerReportsProgress = true;
			_backgroundWorker.WorkerSupportsCancellation = true;

			SizeChanged += MainWindow_SizeChanged;

            // The web server is started once per window, and its ShowLLEAPSimulation event lets a
            // session be opened without the file dialog.
            WebService.StartWebServer();

            WebService.ShowLLEAPSimulation += WebService_ShowLLEAPSimulation;

            copyrightFooter.Text = string.Format("Copyright (c) {0} Zalrevel Labs DC", DateTime.Now.Year.ToString());

            // Reads the file version from the running assembly's file on disk.
            var version = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
            versionFooter.Text = $"Version: {version}";

			DataContextChanged += MainWindow_DataContextChanged;

            Closed += MainWindow_Closed;
		}


        /// <summary>
        /// Opens a session path carried by a newly set MainWindowViewModel. A path that exists as a
        /// file is treated as an .ssx archive, and an existing directory as already unpacked; an
        /// empty or nonexistent path is ignored.
        /// </summary>
        private void MainWindow_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            MainWindowViewModel mwvm = e.NewValue as MainWindowViewModel;

            if (mwvm != null && !String.IsNullOrEmpty(mwvm.SessionPath))
            {
                if (File.Exists(mwvm.SessionPath) || Directory.Exists(mwvm.SessionPath))
                {
                    mwvm.IsSsxFile = File.Exists(mwvm.SessionPath);
                    this.Title = string.Format("BelreNix - {0}", mwvm.SessionPath);
                    ShowSession(mwvm.SessionPath, mwvm.IsSsxFile);
                }
            }
        }


        /// <summary>
        /// Opens a folder sent through the web service as an unpacked session, disables saving for
        /// it and brings the window to the foreground.
        /// </summary>
        private void WebService_ShowLLEAPSimulation(string simulationId, string filePath)
        {
            this.Title = "BelreNix";
            bool isSsxFile = false;
          
            ShowSession(filePath, isSsxFile);

            this.saveMenuItem.IsEnabled = false;

            this.Activate();
        }

        /// <summary>
        /// Keeps the log view heights tracking the window. For example, a 900-pixel-high window
        /// gives the event log 610 and simulation activity 650. This only applies once a
        /// LogViewModel is bound.
        /// </summary>
        private void MainWindow_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			if (this.eventLogUserControl.DataContext != null && this.eventLogUserControl.DataContext is LogViewModel)
			{
				(this.eventLogUserControl.DataContext as LogViewModel).ActualHeight = this.ActualHeight - 290;
                (this.eventLogUserControl.DataContext as LogViewModel).SimulationActivityActualHeight = this.ActualHeight - 250;
            }
		}

        /// <summary>
        /// Closing the window the usual way also runs CloseDown, so unsaved changes get a prompt
        /// and extracted files are removed.
        /// </summary>
        void MainWindow_Closed(object sender, EventArgs e)
        {
            CloseDown();
        }

        #endregion

        #region Event Handlers
		private void openSsxFileDialog_Click(object sender, RoutedEventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "Simulation Activity File|*.ssx";
			bool? result = dialog.ShowDialog();
			// A null or false result means the dialog was cancelled, so nothing is loaded.
			if (result != null && (bool)result == true)
            {
                bool isSsxFile = true;

                if (this.DataContext is MainWindowViewModel)
                {
                    (this.DataContext as MainWindowViewModel).IsSsxFile = true;
                }

				ShowSession(dialog.FileName, isSsxFile);
			}
		}

		#endregion


		#region  private methods

		/// <summary>
		/// Runs on the worker thread and receives the array {path, isSsxFile} from ShowSession. It
		/// ends with e.Result set to the folder holding the decrypted session files; an exception
		/// thrown here reaches the completion handler as e.Error.
		/// </summary>
		protected void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker worker = (BackgroundWorker)sender;

			//unpack file
			object[] passedArgs = (object[])e.Argument;
			string inFile = (string)passedArgs[0];
			string outFolder;
			bool isSsxFile = (bool)passedArgs[1];

			if (isSsxFile)
            {
                var path = Path.GetDirectoryName(inFile);
                var fileNameNoExt = Path.GetFileNameWithoutExtension(inFile);

                // For C:\data\run1.ssx the archive is extracted to C:\data\run1, beside the
                // archive.
                outFolder = Path.Combine(path, fileNameNoExt);

                try
                {
                    // Any earlier extraction is removed first; a failed delete is swallowed and
                    // extraction proceeds over whatever remains.
                    if (Directory.Exists(outFolder))
                    {
                        var dirInfo = new DirectoryInfo(outFolder);
                        dirInfo.Delete(true);
                    }
                }
                catch
                {
                    // ignored
                }

                ZipHelper.ExtractZipFile(inFile, outFolder);
			}
			else
			{
				// A non-ssx path is already a folder and is processed in place.
				outFolder = inFile;
			}

            var allFiles = Directory.GetFiles(outFolder, "*", SearchOption.AllDirectories);
           
			// Files anywhere under the folder whose lowercased names end in thx or scx are
			// archives too. Each is extracted to a sibling folder named after it, so a\b.scx goes
			// into a\b.
			var filesToUnzip = Directory.GetFiles(outFolder, "*", SearchOption.AllDirectories)
				.Where(file => (file.ToLower().EndsWith("thx") || file.ToLower().EndsWith("scx"))).ToList();


			if (filesToUnzip.Count > 0)
			{
				foreach (string scx in filesToUnzip)
				{
					//extract the files to the folder
                    var path = Path.GetDirectoryName(scx);
					var fileNameNoExt = Path.GetFileNameWithoutExtension(scx);

                    var outFolderNoExtension = Path.Combine(path, fileNameNoExt);

					ZipHelper.ExtractZipFile(scx, outFolderNoExtension);
				}
			}

            //decrypt all of the files in outFolder
            var decryptFiles = Directory.GetFiles(outFolder, "*.*", SearchOption.AllDirectories);

			// The listing is taken after the nested extraction, so files from inner archives are
			// passed to DecryptFile as well as the archives themselves.
			foreach (string file in decryptFiles)
			{
                EncryptionHelper.DecryptFile(file, null);
            }


            e.Result = outFolder;


		}

		/// <summary>
		/// Runs back on the UI thread. On success the folder goes to ShowTabs; on cancel or error
		/// the spinner is hidden, the open-file panel is restored and any error message is shown.
		/// </summary>
		protected void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (!e.Cancelled && e.Error == null)
			{
				string outFolder = (string)e.Result;
				ShowTabs(outFolder);
			}
			else
			{
				this.loadingSpinnerUserControl.Visibility = Visibility.Hidden;
				this.openSsxFileGrid.Visibility = Visibility.Visible;
				if (e.Error != null)
				{
					MessageBox.Show(this, e.Error.Message);
				}
			}
		}

		#endregion


		private void SaveMenuItem_Click(object sender, RoutedEventArgs e)
		{
			_debriefViewParser.SaveFiles(false);
		}
        private void SaveAsMenuItem_Click(object sender, RoutedEventArgs e)
        {
			// Moves focus away from whichever control holds it before the save runs.
			this.timeLineViewGrid.Focus();
		    _debriefViewParser.SaveFiles(true);
		}

		private void ExitMenuItem_Click(object sender, RoutedEventArgs e)
		{
            CloseDown();
            this.Close();
		}

        /// <summary>
        /// Acts only when a session is open, shown by a non-empty SsxSaveFilePath, and the
        /// DataContext is the main view model. The result of CloseCurrentSsxFile is ignored here,
        /// so the dialog cannot stop the window from closing.
        /// </summary>
        private void CloseDown()
        {
            if (!String.IsNullOrEmpty(_debriefViewParser.SsxSaveFilePath) && this.DataContext is MainWindowViewModel)
            {
                MainWindowViewModel mwvm = this.DataContext as MainWindowViewModel;

                CloseCurrentSsxFile(_debriefViewParser.SsxSaveFilePath, mwvm.IsSsxFile);
            }
        }


        private void ShowSession(string fileName, bool isSsxFile)
		{
            // While a load is in progress, a new request is dropped without notice.
            if (_backgroundWorker.IsBusy)
            {
                return;
            }

            //if data is dirty, prompt with dialog box "do you want to save it first?"
            if (!String.IsNullOrEmpty(_debriefViewParser.SsxSaveFilePath))
            {
                // If the unsaved-changes dialog is declined, the current session stays open and
                // nothing new loads. The ssx flag here comes from whether the saved path is an
                // existing file.
                if (!CloseCurrentSsxFile(_debriefViewParser.SsxSaveFilePath, File.Exists(_debriefViewParser.SsxSaveFilePath)))
                {
                    return;
                }
            }

			//show the spinner
			this.openSsxFileGrid.Visibility = Visibility.Hidden;
			this.tabControlGrid.Visibility = Visibility.Hidden;
			this.loadingSpinnerUserControl.Visibility = Visibility.Visible;
			this.timeLineViewGrid.Visibility = Visibility.Collapsed;

			// Set before the worker starts, so this path counts as the current session even if
			// extraction later fails.
			_debriefViewParser.SsxSaveFilePath = fileName;

			_debriefViewParser.UpdateTimeLine();

			this.Title = string.Format("BelreNix - {0}", fileName);
            

			// RunWorkerAsync takes a single argument, so both values are packed in the order
			// DoWork reads them.
			object[] passedArgs = new object[] { fileName, isSsxFile };
			_backgroundWorker.RunWorkerAsync(passedArgs);
		}


		/// <summary>
		/// Called with the worker's output folder after a successful load. The parser loads the
		/// folder's documents, then each found document type makes the tab grid visible and binds
		/// and selects its tab. Because of this order, the last found of BLS results, event log and
		/// simulation activity ends up selected.
		/// </summary>
		private void ShowTabs(string outFolder)
		{
			Visibility eventLogVisibility = Visibility.Collapsed;

			_debriefViewParser.LoadFilesFromSsx(outFolder);

			//Which TabItems are visible?
			if (_debriefViewParser.Documents.SimulationActivity.Found && this.tabControlGrid.Visibility == Visibility.Hidden)
			{
				this.tabControlGrid.Visibility = Visibility.Visible;
			}			

			if (_debriefViewParser.Documents.EventLog.Found)
			{
				if (this.tabControlGrid.Visibility == Visibility.Hidden)
				{
					this.tabControlGrid.Visibility = Visibility.Visible;
				}

				eventLogVisibility = Visibility.Visible;
			}

			if (_debriefViewParser.Documents.BlsResultEvents.Found)
			{
				if (this.tabControlGrid.Visibility == Visibility.Hidden)
				{
					this.tabControlGrid.Visibility = Visibility.Visible;
				}

				if (this.timeLineViewGrid.Visibility == Visibility.Hidden)
				{
					this.timeLineViewGrid.Visibility = Visibility.Visible;
				}
			}

			//Load UserControls
			if (_debriefViewParser.Documents.BlsResultEvents.Found)
			{
				//There are 2 usercontrols for BLS - 1 on the Tab and the TimeLine View
				this.Dispatcher.Invoke(() =>
				{
					blsResultUserControl.DataContext = this._debriefViewParser.BlsResult;
					if (this.loadingSpinnerUserControl.Visibility != Visibility.Hidden)
					{
						this.loadingSpinnerUserControl.Visibility = Visibility.Hidden;
					}
				});			 
				this.blsResultTabItem.Visibility = Visibility.Visible;
				this.blsResultTabItem.IsSelected = true;
				this.timeLineViewGrid.Visibility = Visibility.Visible;

				this.timeLineViewUserControl.DataContext = this._debriefViewParser.TimeLineResult;
			}


			if (_debriefViewParser.Documents.EventLog.Found)
			{
				// Uses the same 290 offset as the SizeChanged handler, so the first height matches
				// later resizes.
				_debriefViewParser.LogResult.ActualHeight = this.ActualHeight - 290;
				this.eventLogUserControl.DataContext = this._debriefViewParser.LogResult;
				this.loadingSpinnerUserControl.Visibility = Visibility.Hidden;
				this.eventLogTabItem.Visibility = eventLogVisibility;
				this.eventLogTabItem.IsSelected = true;
			}

            if (_debriefViewParser.Documents.SimulationActivity.Found)
            {
                _debriefViewParser.LogResult.SimulationActivityActualHeight = this.ActualHeight - 250;
                this.Dispatcher.Invoke(() =>
                {
                    this.simulationActivityUserControl.DataContext = this._debriefViewParser.LogResult;
                    if (this.loadingSpinnerUserControl.Visibility != Visibility.Hidden)
                    {
                        this.loadingSpinnerUserControl.Visibility = Visibility.Hidden;
                    }
                });
                this.simulationInformationTabItem.Visibility = Visibility.Visible;
                this.simulationInformationTabItem.IsSelected = _debriefViewParser.Documents.SimulationActivity.Found;
            }
        }

        /// <summary>
        /// Returns whether the current session was closed. With no unsaved changes it closes at
        /// once and cleans up. Otherwise the dialog decides, and temporary files are removed only
        /// when ShowDialog returns true.
        /// </summary>
        private bool CloseCurrentSsxFile(string fileName, bool isSsxFile)
        {
            bool closed = false;

            //checks to see if our xml files are dirty
            //if so, prompt to ask if we want to save changes

            if (this._debriefViewParser.CheckIfFilesAreDirty())
            {
                DialogViewModel destDialogVM = new DialogViewModel(
                AppResources.SimViewer_UnsavedChangesDialogTitle,
                AppResources.DebriefViewerIsDirtyMessage,
                AppResources.DialogViewOKButtonText,
                AppResources.LogItemDialogViewCancelButton, delegate
                {
                    // The callback handed to the dialog view model also sets closed when it is
                    // invoked.
                    closed = true;
                });

                var dialogView = new UnsavedChangesDialogView
                {
                    Owner = this,
                    DataContext = destDialogVM
                };

                var response = dialogView.ShowDialog();

                if (response != null && (bool)response == true)
                {
                    closed = true;

                    CleanupTempFiles(fileName, isSsxFile);
                    
                }
            }
            else
            {
                closed = true;

                CleanupTempFiles(fileName, isSsxFile);
            }

            return closed;
        }

        /// <summary>
        /// For an archive session, deletes the folder named by removing ".ssx" from the path, so
        /// C:\data\run1.ssx gives C:\data\run1, the folder DoWork extracted into. Folders opened
        /// directly are left alone, and any deletion failure is ignored.
        /// </summary>
        private void CleanupTempFiles(string fileName, bool isSsxFile)
        {
            try
            {
                if (isSsxFile)
                {
                    var outFolder = fileName.Replace(".ssx", string.Empty);
                    if (Directory.Exists(outFolder))
                    {
                        Directory.Delete(outFolder, true);
                    }
                }
            }
            catch(Exception)
            {

            }
        }
	}
}
