/*
 * Asks how to settle conflicting files and runs the caller's overwrite or discard callback before
 * closing; cancel closes without running either.
 */
using System;
using System.ComponentModel.Composition;
using Caliburn.Micro;
using Dramevan.Shared;
using PrivoVio.Utilities;

namespace PrivoVio.ViewModels
{
    public class ConflictingFilesDialogViewModel : Screen
    {
        private Action _overwriteAction;
        private Action _discardAction;

        public string Message
        {
            get;
            set;
        }

        /// <summary>
        /// Only stored for the view; this class does not read it.
        /// </summary>
        public bool HasCancel
        {
            get;
            set;
        }

        [ImportingConstructor]
        public ConflictingFilesDialogViewModel(string message, bool hasCancel, Action overwriteAction, Action discardAction)
        {
            Message = message;
            HasCancel = hasCancel;
            _overwriteAction = overwriteAction;
            _discardAction = discardAction;
        }

        public void Overwrite()
        {
            if (_overwriteAction != null)
            {
                // A null callback is skipped, and the dialog still closes.
                _overwriteAction.Invoke();
            }
            this.TryClose();
        }

        public void Discard()
        {
            if (_discardAction != null)
            {
                _discardAction.Invoke();
            }
            this.TryClose();
        }

        public void Cancel()
        {
            this.TryClose();
        }
    }
}
