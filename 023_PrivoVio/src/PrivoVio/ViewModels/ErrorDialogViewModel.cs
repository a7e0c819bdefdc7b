/*
 * Holds what an error dialog displays: a title plus either a plain message or the details of an
 * exception. For an exception it copies the message and stack trace and, when present, the message
 * and stack trace of the direct inner exception. Deeper nested exceptions are not shown. Each text
 * property raises a change notification when set, so the view updates.
 */
using System;
using System.ComponentModel.Composition;
using Caliburn.Micro;

namespace PrivoVio.ViewModels
{
    public class ErrorDialogViewModel : Screen
    {
        private string _title;
        private string _message;
        private string _stackTrace;
        private string _innerExceptionStackTrace;
        private string _innerExceptionMessage;

        [ImportingConstructor]
        public ErrorDialogViewModel(string title, Exception ex)
        {
            _title = title;
            // A null exception leaves the message and both stack traces null, so only the title is
            // set.
            if (ex != null)
            {
                LoadException(ex);
            }
        }

        [ImportingConstructor]
        public ErrorDialogViewModel(string title, string message)
        {
            _title = title;
            // Assigns through the property setter rather than the field, so a change notification
            // is raised; the stack trace properties stay null.
            Message = message;
        }

        /// <summary>
        /// Called only from the exception constructor, after ex has been checked for null.
        /// </summary>
        private void LoadException(Exception ex)
        {
            Message = ex.Message;
            StackTrace = ex.StackTrace;
            if (ex.InnerException != null)
            {
                InnerExceptionMessage = ex.InnerException.Message;
                InnerExceptionStackTrace = ex.InnerException.StackTrace;
            }
        }

        #region Properties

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

        public string StackTrace
        {
            get { return _stackTrace; }
            set
            {
                _stackTrace = value;                
                NotifyOfPropertyChange(() => StackTrace);
            }
        }

        public string InnerExceptionStackTrace
        {
            get { return _innerExceptionStackTrace; }
            set
            {
                _innerExceptionStackTrace = value;
                NotifyOfPropertyChange(() => InnerExceptionStackTrace);
            }
        }

        public string InnerExceptionMessage
        {
            get { return _innerExceptionMessage; }
            set
            {
                _innerExceptionMessage = value;
                NotifyOfPropertyChange(() => InnerExceptionMessage);
            }
        }

        #endregion
    }
}
