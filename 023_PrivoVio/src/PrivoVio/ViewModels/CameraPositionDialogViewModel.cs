/*
 * Collects and validates a name for a new camera position, then passes the accepted name back
 * through a callback. The IDataErrorInfo indexer builds an error text for CameraPositionName and
 * stores it in Error. IsValid is read from that stored text, so it reflects the most recent
 * indexer run.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using System.Windows.Input;
using PrivoVio.Helpers;
using Dramevan.Shared;
using Telerik.Windows.Controls;
using Caliburn.Micro;

namespace PrivoVio.ViewModels
{
    public class CameraPositionDialogViewModel : Screen, IDataErrorInfo
    {
        /// <summary>
        /// Receives the name when Save runs; if it is null, Save only closes the dialog.
        /// </summary>
        private Action<string> _completedAction;
        private string _cameraPositionName;
        private string _error;

        [ImportingConstructor]      
        public CameraPositionDialogViewModel(Action<string> completedAction)
        {
            _completedAction = completedAction;
        }

        public string CameraPositionName
        {
             get { return _cameraPositionName; }
             set 
             { 
                 _cameraPositionName = value;
                 NotifyOfPropertyChange(() => CameraPositionName);
                 // IsValid has no backing field, so a name change also raises its notification and
                 // bindings re-read it.
                 NotifyOfPropertyChange(() => IsValid);
            }

             
        }

        public void Save()
        {
            if (_completedAction != null)
            {
                _completedAction.Invoke(CameraPositionName);
            }
            // Save does not check IsValid; the callback gets the current name, then the screen
            // closes.
            this.TryClose();
        }

        public void Cancel()
        {
            this.TryClose();
        }

        public ICommand BindingValidationCommand
        {
            get
            {
                // Each read builds a new command, and running it only re-raises IsValid so the
                // view re-evaluates it.
                return new DelegateCommand((param) =>
                {
                    NotifyOfPropertyChange(() => IsValid);
                });
            }
        }

        public bool IsValid 
        {
            get 
            {
                if (!string.IsNullOrWhiteSpace(Error))
                {
                    return false;
                }
                return true;
            } 
        }

        public string this[string propertyname]
        {
            get 
            {
                if (propertyname == "CameraPositionName")
                {
                    // Reset before each run so messages from an earlier value don't pile up; += on
                    // a null string starts from empty.
                    Error = null;

                    if (string.IsNullOrEmpty(_cameraPositionName))
                    {
                        Error += AppResources.ValidationErrorMessageValueIsRequired;
                    } 

                    if (!string.IsNullOrEmpty(_cameraPositionName))
                    {
                        // Rejects a double quote, <, >, ~ or colon anywhere in the name.
                        var regex = new Regex("[\"<>~:]");
                        if (regex.IsMatch(_cameraPositionName))
                        {
                            AddNewLineifRequired();
                            Error += AppResources.ValidationErrorMessageAxisCharsNotAllowed;
                        }

                        if (_cameraPositionName.StartsWith(" ") || _cameraPositionName.EndsWith(" "))
                        {
                            AddNewLineifRequired();
                            Error += AppResources.ValidationErrorMessageAxisLeadingTrailingSpaceNotAllowed;

                        }

                        // Matches a literal "(H)" at the very end: "Gate (H)" fails this rule,
                        // while "(H) Gate" passes it.
                        regex = new Regex("\\(H\\)$");
                        if (regex.IsMatch(_cameraPositionName))
                        {
                            AddNewLineifRequired();
                            Error += AppResources.ValidationErrorMessageAxisHomeIdentifierNotAllowed;
                        }
                    }


                }

                // For any other property name, Error is returned unchanged from the last
                // CameraPositionName check.
                return Error;
            }

        }

        private void AddNewLineifRequired()
        {
            // Adds a line break once an earlier message exists. For example, " Door (H)" gives the
            // space message, a newline, then the home-identifier message.
            if (!string.IsNullOrWhiteSpace(_cameraPositionName) && !string.IsNullOrWhiteSpace(Error))
            {
                Error += Environment.NewLine;
            }
        }


        public string Error
        {
            get
            {
                return _error;
            }
            set
            {
                _error = value;
            }
        }
    }
}
