/*
 * Negates a bound number for display; ConvertBack is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace PrivoVio.Converters
{
    public class NegateNumberConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // dynamic defers the multiplication to run time, so one converter serves int, double
            // or decimal values; for example 5 gives -5 and 2.5 gives -2.5.
            dynamic negate = value;
            return negate * -1;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion IValueConverter Members
    }
}
