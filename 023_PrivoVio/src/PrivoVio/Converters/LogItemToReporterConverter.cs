/*
 * Produces the reporter label shown in front of a log entry, or a Visibility for that label,
 * depending on the binding's target type. A reporter is read only from comment items and only
 * while the detailed filter is selected, and the DEBRIEFVIEWER reporter is blanked out. These
 * reporter rules match those of the reporter colour converter. ConvertBack is not supported.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using PrivoVio.Model;
using Zalrevel.UnifiedLogLib;

namespace PrivoVio.Converters
{
    public class LogItemToReporterConverter : FrameworkElement, IValueConverter
    {
        #region IValueConverter Members

        public LogFilterLevel SelectedFilter
        {
            get { return (LogFilterLevel)GetValue(SelectedFilterProperty); }
            set { SetValue(SelectedFilterProperty, value); }
        }

        public static readonly DependencyProperty SelectedFilterProperty =
            DependencyProperty.Register("SelectedFilter", typeof(LogFilterLevel), typeof(LogItemToReporterConverter), new PropertyMetadata(LogFilterLevel.Basic));

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var any = (AnyLogItemType)value;
            string reporter = string.Empty;
            // Under the basic filter the reporter stays empty, so the label is empty and its
            // Visibility is Collapsed.
            if (SelectedFilter == LogFilterLevel.Detailed)
            {
                switch (any.ChoiceSelectedElement)
                {
                    case "Comment":
                        reporter = any.Comment.Reporter; break;

                    case "InstructorFeedback": break;

                    case "DrugEvent": break;

                    case "ParameterValues": break;

                    case "event_": break;

                    case "FastForwardStart": break;

                    case "FastForwardStop": break;

                    case "InitialParameterValues": break;

                }

                if (reporter == "DEBRIEFVIEWER")
                {
                    reporter = string.Empty;
                }



                // A non-empty reporter gets a trailing colon, for example X becomes X:.
                if (!string.IsNullOrEmpty(reporter))
                {
                    reporter += ":";
                }
            }

            // For Visibility targets the label itself is not returned, only whether there is one.
            if (targetType == typeof(Visibility))
            {
                if (string.IsNullOrEmpty(reporter))
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }

            return reporter;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
