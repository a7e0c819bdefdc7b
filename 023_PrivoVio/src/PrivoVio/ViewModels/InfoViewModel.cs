/*
 * Holds a text message and a busy flag for a Caliburn.Micro screen, so a bound view can show the
 * message and a busy state. Both values come from the constructor and can be changed later through
 * properties that raise change notifications, which lets the view refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using Caliburn.Micro;
using PrivoVio.Controls;
using PrivoVio.Helpers;
using PrivoVio.Messages;
using PrivoVio.Services;
using PrivoVio.Utilities;
using Dramevan.Shared;
using Dramevan.Storage;

namespace PrivoVio.ViewModels
{
    [Export(typeof(InfoViewModel))]
    public class InfoViewModel : Screen
    {
        bool _isBusy;
        private double progressValue;
        private TimeSpan displayAfter;
        private string _information;

        /// <summary>
        /// Writes the fields directly, so no change notification fires before a view is bound;
        /// isBusy defaults to false when the caller leaves it out.
        /// </summary>
        public InfoViewModel(string information, bool isBusy = false)
        {
            _information = information;
            _isBusy = isBusy;
        }

        public string Information
        {
            get { return _information; }
            set
            {
                // Unlike DisplayAfter and IsBusy, this setter notifies on every assignment, even
                // when the same text is assigned again.
                _information = value;
                NotifyOfPropertyChange(() => Information);
            }
        }

        public List<TimeSpan> DisplayAfterChoices { get; private set; }

        public TimeSpan DisplayAfter
        {
            get { return displayAfter; }
            set
            {
                // The equality check means assigning the current value raises no notification.
                if (displayAfter != value)
                {
                    displayAfter = value;
                    NotifyOfPropertyChange(() => DisplayAfter);
                }
            }
        }

        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                // Notifies only on a real change, so setting true twice refreshes the view once.
                if (_isBusy != value)
                {
                    _isBusy = value;
                    NotifyOfPropertyChange(() => IsBusy);
                }
            }
        }

        public String BusyContent
        {
            get
            {

                return string.Empty;
            }

        }

        
    }
}
