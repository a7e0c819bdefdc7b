/*
 * Holds the data types behind an HPCPR checklist. EnumValue is one selectable answer, HPCPREvent
 * is a checklist item with its answers, and HPCPRShock holds the pre-, post- and peri-shock values
 * for one shock along with column headers from resources. The answer helpers on HPCPREvent find
 * answers by a lower-cased substring of their text ("yes", "no" or "n/a"); they read the first
 * match and write every match. These helpers and ShowNotApplicable enumerate EnumValues, so it
 * must be set before they are used.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Dramevan.Shared;
using Caliburn.Micro;

namespace PrivoVio.ViewModels
{
    public class EnumValue : INotifyPropertyChanged
    {
        private bool isSelected;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IncludeInView { get; set; }
        public string Value { get; set; }
        public bool Preselect { get; set; }
        /// <summary>
        /// Raises PropertyChanged on every set, even when the value is unchanged.
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("IsSelected"));
            }
        }

        public bool ShouldScore
        {
            // Case-insensitive substring test, so "Yes" and "YES" both score; Value must be
            // non-null.
            get { return Value.ToLower().Contains("yes"); }
        }
    }

    public class HPCPRShock
    {
        public string ShockNumber { get; set; }

        public string PreShockText { get; set; }

        public string PostShockText { get; set; }

        public string PeriShockText { get; set; }

        /// <summary>
        /// Header texts are read from AppResources on each access rather than stored per shock.
        /// </summary>
        public string PreShockHeaderText { get { return AppResources.HPCPRShocksTablePreShockColumnHeaderText; } }

        public string PostShockHeaderText { get { return AppResources.HPCPRShocksTablePostShockColumnHeaderText; } }

        public string PeriShockHeaderText { get { return AppResources.HPCPRShocksTablePeriShockColumnHeaderText; } }

        public long PreShock { get; set; }

        public long PostShock { get; set; }

        public long PeriShock { get; set; }
    }

    public class HPCPREvent
    {
        private string _eventAlias;

        public string CategoryDisplayName { get; set; }
        public string Explanation { get; set; }
        public string EventId { get; set; }

        /// <summary>
        /// A '?' anywhere in the text suppresses the append; for example, id
        /// "Custom.Event.Breathing" with no alias gives "Breathing?", and alias "Done?" is returned
        /// unchanged. EventId must be non-null when no alias is set.
        /// </summary>
        public string EventAlias
        {
            get
            {
                //if EventAlias is empty, return the event ID
                string eventAlias;
                if (!String.IsNullOrEmpty(_eventAlias))
                {
                    eventAlias = _eventAlias;
                }
                else
                {
                    // Replace removes the prefix wherever it occurs in the id, not only at the
                    // start.
                    eventAlias = EventId.Replace("Custom.Event.", String.Empty);
                }
                if (!eventAlias.Contains("?"))
                {
                    eventAlias += "?";  //add a question mark if it isn't there already
                }
                return eventAlias;
            }
            set { _eventAlias = value; }
        }

        public ObservableCollection<EnumValue> EnumValues { get; set; }

        public bool Preselect { get; set; }

        public bool IncludeInView { get; set; }

        public bool ShowMediaFile { get; set; }

        public string MediaFileName { get; set; }

        public bool ShowNotApplicable
        {
            get
            {
                bool hasNotApplicable = false;
                // Scans every answer without stopping early; the result is true if any answer text
                // contains "n/a" in any case.
                foreach (EnumValue enumValue in EnumValues)
                {
                    if (enumValue.Value.ToLower().Contains("n/a"))
                    {
                        hasNotApplicable = true;
                    }
                }
                return hasNotApplicable;
            }
        }

        public bool YesSelected 
        {
            get
            {
                // Returns IsSelected of the first answer containing "yes"; with no such answer the
                // result is false.
                foreach (EnumValue value in EnumValues)
                {
                    if (value.Value.ToLower().Contains("yes"))
                    {
                        return value.IsSelected;
                    }
                }
                return false;
            }
            set
            {
                // Writes every matching answer, while the getter reads only the first, so two
                // answers containing "yes" are both set.
                foreach (EnumValue enumValue in EnumValues)
                {
                    if (enumValue.Value.ToLower().Contains("yes"))
                    {
                        enumValue.IsSelected = value;
                    }
                }
            }
        }

        public bool NoSelected
        {
            get
            {
                foreach (EnumValue value in EnumValues)
                {
                    // Matches any answer whose text contains "no", so text such as "Not done" also
                    // matches; the first match decides.
                    if (value.Value.ToLower().Contains("no"))
                    {
                        return value.IsSelected;
                    }
                }
                return false;
            }
            set
            {
                foreach (EnumValue enumValue in EnumValues)
                {
                    if (enumValue.Value.ToLower().Contains("no"))
                    {
                        enumValue.IsSelected = value;
                    }
                }
            }
        }

        public bool NoApplicableSelected
        {
            get
            {
                foreach (EnumValue value in EnumValues)
                {
                    if (value.Value.ToLower().Contains("n/a"))
                    {
                        return value.IsSelected;
                    }
                }
                return false;
            }
            set
            {
                foreach (EnumValue enumValue in EnumValues)
                {
                    if (enumValue.Value.ToLower().Contains("n/a"))
                    {
                        enumValue.IsSelected = value;
                    }
                }
            }
        }
    }
}
