/*
 * Formats a DateTime binding value as local-time text, using a bindable format string when one is
 * set and the culture's default format otherwise.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace BelreNix.Converters
{
    /// <summary>
    /// Deriving from FrameworkElement lets DateTimeFormat be a dependency property that can be set
    /// or bound.
    /// </summary>
    public class DateTimeFormatterConverter : FrameworkElement, IValueConverter
    {
        public string DateTimeFormat
        {
            get { return GetValue(DateTimeFormatProperty) as string; }
            set { SetValue(DateTimeFormatProperty, value); }
        }

        public static readonly DependencyProperty DateTimeFormatProperty =
            DependencyProperty.Register("DateTimeFormat", typeof(string), typeof(DateTimeFormatterConverter), null);

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return null;

            // ToLocalTime treats Unspecified kind as UTC and leaves Local values unchanged; a
            // value that is not a DateTime throws on the cast.
            var originalDateTime = (DateTime)value;
            if (!String.IsNullOrEmpty(DateTimeFormat))
            {
                return originalDateTime.ToLocalTime().ToString(DateTimeFormat, culture);
            }

            return originalDateTime.ToLocalTime().ToString(culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
