/*
 * Maps a log entry to its reporter text, or to a Visibility for that text. The value is cast to
 * AnyLogItemType and reporter stays an empty string. As a result, a Visibility target gets
 * Collapsed and any other target gets an empty string.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

using Zalrevel.UnifiedLogLib;

using BelreNix.Model;
using BelreNix.Helpers;

namespace BelreNix.Converters
{
    public class LogItemToReporterConverter : FrameworkElement , IValueConverter
    {
        public static readonly DependencyProperty SelectedFilterProperty =
            DependencyProperty.Register("SelectedFilter", typeof (LogFilterLevel), typeof (LogItemToReporterConverter),
                                        new PropertyMetadata(LogFilterLevel.Basic));

        #region Constructor
        public LogFilterLevel SelectedFilter
        {
            get
            {
                var value = GetValue(SelectedFilterProperty);
                return (LogFilterLevel) value;
            }

            set { SetValue(SelectedFilterProperty, value); }
        }

        #endregion

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-null value of another type throws InvalidCastException here.
            var logItem = (AnyLogItemType) value;

            string reporter = string.Empty;

            if (targetType == typeof (Visibility))
            {
                // An empty reporter hides the element; non-empty text would make it Visible.
                if (string.IsNullOrEmpty(reporter))
                    return Visibility.Collapsed;
                return Visibility.Visible;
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
