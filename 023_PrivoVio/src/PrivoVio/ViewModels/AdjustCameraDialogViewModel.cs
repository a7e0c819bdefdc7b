/*
 * Shows a modal dialog titled from the app's resource text, built by MEF, which passes in the
 * viewer's view model for it to store.
 */
using System;
using System.ComponentModel;
using System.Dynamic;
using System.Windows;
using Dramevan.Shared;
using Caliburn.Micro;
using PrivoVio.Utilities;
using System.ComponentModel.Composition;

namespace PrivoVio.ViewModels
{
    /// <summary>
    /// Exported under its own concrete type, so imports must ask for this class, not an interface.
    /// </summary>
    [Export(typeof(AdjustCameraDialogViewModel))]
    public class AdjustCameraDialogViewModel : Conductor<IScreen>.Collection.OneActive, INotifyPropertyChanged
    {
        private ViewerViewModel _parentModel;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parentModel">Store reference to the main ViewModel</param>
        [ImportingConstructor]
        public AdjustCameraDialogViewModel(ViewerViewModel parentModel)
        {
            _parentModel = parentModel;
        }

        /// <summary>
        /// Show the dialog without OK and Cancel buttons
        /// </summary>
        public void ShowDialog()
        {
            try
            {
                // The window manager reads Title off this expando object by property name.
                dynamic windowSettings = new ExpandoObject();
                windowSettings.Title = AppResources.AdjustCameraPositionDialogTitleText;

                // Blocks until the dialog closes. The context is null, and any exception is
                // swallowed, so the caller gets no dialog and no error.
                Globals.WindowManager.ShowDialog(this, null, windowSettings);
            }
            catch (Exception)
            {
            }
        }
    }
}
