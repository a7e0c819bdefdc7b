/*
 * Turns a log item into display text by handing it to EventLogTextParser with the bound scenario
 * file and a flag that is true only under the detailed filter. The parser returns an array of
 * lines, which are joined with newline characters. A null or empty result gives an empty string.
 * ConvertBack is not supported.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using PrivoVio.Helpers;
using PrivoVio.Model;
using Zalrevel.ScenarioFileLib;
using Zalrevel.UnifiedLogLib;

namespace PrivoVio.Converters
{
    /// <summary>
    /// Derives from FrameworkElement so the filter level and the scenario file can be bound as
    /// dependency properties.
    /// </summary>
    public class LogItemTextParserConverter : FrameworkElement, IValueConverter
    {
        public LogItemTextParserConverter()
        {
        }

        public LogFilterLevel SelectedFilter
        {
            get { return (LogFilterLevel)GetValue(SelectedFilterProperty); }
            set { SetValue(SelectedFilterProperty, value); }
        }

        public static readonly DependencyProperty SelectedFilterProperty =
            DependencyProperty.Register("SelectedFilter", typeof(LogFilterLevel), typeof(LogItemTextParserConverter), new PropertyMetadata(LogFilterLevel.Basic));

        /// <summary>
        /// No default metadata is registered, so this reads null until a scenario file is bound,
        /// and it is passed to the parser as is.
        /// </summary>
        public ScenarioFile ScenarioFile
        {
            get { return GetValue(ScenarioFileProperty) as ScenarioFile; }
            set { SetValue(ScenarioFileProperty, value); }
        }

        public static readonly DependencyProperty ScenarioFileProperty =
           DependencyProperty.Register("ScenarioFile", typeof(ScenarioFile), typeof(LogItemTextParserConverter), null);

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value is cast directly, so anything other than an AnyLogItemType or null throws
            // InvalidCastException.
            var res = EventLogTextParser.Convert((AnyLogItemType)value, ScenarioFile, (SelectedFilter == LogFilterLevel.Detailed));
            var text = "";
            if (res != null && res.Length > 0)
            {
                // A separator goes only between lines, so lines a and b give a, a newline, then b,
                // with no trailing newline.
                for (int i = 0; i < res.Length; i++)
                {
                    text += res[i];
                    if (i < res.Length - 1)
                    {
                        text += "\n";
                    }
                }
            }
            return text;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
