/*
 * Formats a bound Liquid XML date-time for display as local time. Convert casts the value to
 * XmlDateTime and reads its UTC DateTime. It then moves that value to the machine's time zone and
 * applies a fixed hour-minute, year-month-day pattern, using the binding culture for the month
 * abbreviation. ConvertBack throws, so bindings must be one-way.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace BelreNix.Converters
{
    /// <summary>
    /// Converts a Liquid XML DateTime to a local "HH:mm yyyy-MMM-dd" string representation
    /// </summary>
    public class LiquidXmlDateTimeConverter : FrameworkElement, IValueConverter
    {
        // Using a DependencyProperty as the backing store for DateTimeFormat.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty DateTimeFormatProperty =
            DependencyProperty.Register("DateTimeFormat", typeof(string), typeof(LiquidXmlDateTimeConverter), new PropertyMetadata(null));

        public string DateTimeFormat
        {
            get
            {

                var value = GetValue(DateTimeFormatProperty);
                if (value == null)
                    return null;

                return (string)value;
            }

            set
            {
                SetValue(DateTimeFormatProperty, value);
            }
        }


        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null source yields null; any other value that is not an XmlDateTime throws
            // InvalidCastException at the cast below.
            if (value == null)
                return null;

            var xmlDateTime = ((LiquidTechnologies.Runtime.Net40.XmlDateTime)value);
            DateTime dateTime = xmlDateTime.AsUtcDateTime;

            // Quoting ':' keeps it literal, so the culture's own time separator is not used.
            return dateTime.ToLocalTime().ToString("HH':'mm yyyy'-'MMM'-'dd", culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
