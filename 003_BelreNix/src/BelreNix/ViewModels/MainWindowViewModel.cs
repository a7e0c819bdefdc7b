using System.ComponentModel;

namespace BelreNix.ViewModels
{
    /// <summary>
    /// Viewmodel for the main window.
    /// </summary>
    public class MainWindowViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private bool _isLoading;
        /// <summary>
        /// Save starts enabled; only the setter changes it, and each change raises a notification.
        /// </summary>
        private bool __saveIsEnabled = true;

        /// <summary>
        /// Indicates if an ssx file should be loaded.
        /// </summary>
        public bool IsSsxFile { get; set; }
        /// <summary>
        /// Path to either an .ssx or .xml file (or empty path initially).
        /// </summary>
        public string SessionPath { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public MainWindowViewModel()
        {
            // An empty path with IsSsxFile false means no session file is loaded at start.
            SessionPath = string.Empty;
            IsSsxFile = false;
        }

        /// <summary>
        /// Constructor used when an argument is triggered (drag and drop ssx file in session viewer window or just double click ssx file).
        /// </summary>
        /// <param name="ssxFilePath"> Path to the file.</param>
        /// <param name="isSsxFile"></param>
        public MainWindowViewModel(string ssxFilePath, bool isSsxFile)
        {
            // The path and flag are stored as given; nothing checks that the file exists or that
            // the flag matches its extension.
            SessionPath = ssxFilePath;
            IsSsxFile = isSsxFile;
        }

        /// <summary>
        /// Set and get
        /// </summary>
        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                _isLoading = value;
                // The name string must match the property name exactly, or bound views will not
                // refresh.
                this.OnPropertyChanged("IsLoading");
            }
        }

        /// <summary>
        /// Set and get
        /// </summary>
        public bool SaveIsEnabled
        {
            get { return __saveIsEnabled; }
            set
            {
                __saveIsEnabled = value;
                this.OnPropertyChanged("SaveIsEnabled");
            }
        }

        /// <summary>
        /// Called when a property is changed.
        /// </summary>
        /// <param name="propertyName"> Property that changed.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            // With no subscriber the event is null, so raising it without this check would throw.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
