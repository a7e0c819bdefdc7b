/*
 * Turns a log entry into display text. Convert passes the entry, the ScenarioFile dependency
 * property and a detail flag derived from SelectedFilter to EventLogTextParser.Convert. It then
 * joins the returned lines with newline characters. Both dependency properties are read on every
 * Convert call, so their values at that moment decide the text.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

using BelreNix.Model;
using BelreNix.Helpers;

using Zalrevel.UnifiedLogLib;
using Zalrevel.ScenarioFileLib;

namespace BelreNix.Converters
{
    /// <summary>
    /// Converts a log item to its text lines, joined by new lines
    /// </summary>
    public class LogItemTextParserConverter : FrameworkElement, IValueConverter
    {
        public static readonly DependencyProperty SelectedFilterProperty =
            DependencyProperty.Register("SelectedFilter", typeof(LogFilterLevel), typeof(LogItemTextParserConverter),
            new PropertyMetadata(LogFilterLevel.Basic));

        public static readonly DependencyProperty ScenarioFileProperty =
            DependencyProperty.Register("ScenarioFile", typeof(ScenarioFile), typeof(LogItemTextParserConverter), new PropertyMetadata(null));

        #region Constructor

        public LogFilterLevel SelectedFilter
        {
            get
            {
                object value = GetValue(SelectedFilterProperty);
                return (LogFilterLevel)value;
            }

            set { SetValue(SelectedFilterProperty, value); }
        }

        public ScenarioFile ScenarioFile
        {
            get
            {
                object value = GetValue(ScenarioFileProperty);
                // 'as' returns null when nothing is set, and the parser then receives null.
                return value as ScenarioFile;
            }

            set { SetValue(ScenarioFileProperty, value); }
        }

        #endregion

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var logItem = (AnyLogItemType) value;

            // Only Detailed switches the parser to detailed output; Basic and any other level pass
            // false.
            string[] res = EventLogTextParser.Convert(logItem, ScenarioFile, (SelectedFilter == LogFilterLevel.Detailed));

            string resString = "";

            // A null or empty result gives an empty string, not null.
            if ( res != null && res.Length != 0 )
            {
                for (int ii = 0; ii< res.Length; ++ii)
                {
                    resString += res[ii];
                    // Separators go only between lines: ["a","b","c"] becomes "a\nb\nc" with no
                    // trailing newline.
                    if (ii < res.Length - 1 )
                        resString += "\n";
                }
            }

            return resString;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
