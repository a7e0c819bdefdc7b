/*
 * Backs a two-button confirmation dialog. The caller supplies the title, the message, both button
 * captions and an optional action to run on confirmation. The view binds to the four text
 * properties. Yes and No each ask Caliburn's CanClose for permission and, once it is granted,
 * close the screen; Yes first runs the stored action. A shared _closing flag lets only the first
 * granted close proceed, so later clicks on either button do nothing.
 */
using System;
using System.ComponentModel.Composition;
using Caliburn.Micro;

namespace PrivoVio.ViewModels
{
    public class DialogViewModel : Screen
    {
        private readonly Action _yesAction;
        private string _title;
        private string _message;
        private string _actionButtonText;
        private string _cancelButtonText;
        /// <summary>
        /// Set by whichever of Yes or No first gets permission to close, and only ever set to true
        /// here, so one instance handles at most one close.
        /// </summary>
        private bool _closing;

        [ImportingConstructor]
        public DialogViewModel(string title, string message, string actionButtonText, string cancelButtonText, Action yesaction)
        {
            _title = title;
            _message = message;
            _yesAction = yesaction;
            _cancelButtonText = cancelButtonText;
            _actionButtonText = actionButtonText;
        }

        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                NotifyOfPropertyChange(() => Title);
            }
        }

        public string Message
        {
            get { return _message; }
            set
            {
                _message = value;
                NotifyOfPropertyChange(() => Message);
            }
        }

        public string ActionButtonText
        {
            get { return _actionButtonText; }
            set
            {
                _actionButtonText = value;
                NotifyOfPropertyChange(() => ActionButtonText);
            }
        }

        public string CancelButtonText
        {
            get { return _cancelButtonText; }
            set
            {
                _cancelButtonText = value;
                NotifyOfPropertyChange(() => CancelButtonText);
            }
        }

        /// <summary>
        /// A null or empty cancel caption hides the cancel button; for example, passing "" as
        /// cancelButtonText gives a single-button dialog.
        /// </summary>
        public bool IsCancelVisible { get { return !String.IsNullOrEmpty(_cancelButtonText); } }

        public void Yes()
        {
            CanClose(t =>
                         {
                             if (t)
                             {
                                 if (_closing)
                                 {
                                     return;
                                 }
                                 // Set before the action runs, so a second click that reaches this
                                 // callback later returns early instead of running the action
                                 // again.
                                 _closing = true;
                                 if (_yesAction != null)
                                 {
                                     // A null action is allowed; the dialog then just closes.
                                     _yesAction();
                                 }
                                 TryClose();
                             }
                         });
        }

        public void No()
        {
            CanClose(t =>
                         {
                             if (t)
                             {
                                 if (_closing)
                                 {
                                     return;
                                 }
                                 _closing = true;
                                 TryClose();
                             }
                         });
        }
    }
}
