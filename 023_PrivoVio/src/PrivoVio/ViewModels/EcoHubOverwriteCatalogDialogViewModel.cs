/*
 * Shows a modal overwrite-catalog prompt through the shared window manager. The user's choice goes
 * back through the callback given to ShowDialog, and NotifyUserSelection passes the bool on to
 * that callback, doing nothing if none was stored.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using PrivoVio.Utilities;
using Caliburn.Micro;

namespace PrivoVio.ViewModels
{
    [Export(typeof(EcoHubOverwriteCatalogDialogViewModel))]
    public class EcoHubOverwriteCatalogDialogViewModel : Conductor<IScreen>.Collection.OneActive, INotifyPropertyChanged
    {
        private Action<bool> _overwrite;

        #region Constructors

        [ImportingConstructor]
        public EcoHubOverwriteCatalogDialogViewModel()
        {
        }

        #endregion constructors

        #region Dialog Methods

        public void ShowDialog(Action<bool> overwrite)
        {
            try
            {
                _overwrite = overwrite;
                // Any exception thrown while showing the dialog is caught here and not rethrown.
                Globals.WindowManager.ShowDialog(this);
            }
            catch (Exception)
            {
            }
        }

        public void NotifyUserSelection(bool overwrite)
        {
            if (_overwrite != null)
            {
                _overwrite(overwrite);
            }
        }

        #endregion Dialog Methods
    }
}
