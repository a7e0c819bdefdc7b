using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;

using BelreNix.Model;
using BelreNix.Properties;

namespace BelreNix.Converters
{
    /// <summary>
    /// Converts a number to a negated number. byt multiplying by -1
    /// For example: 1 becomes -1.
    /// </summary>
    public class NegateNumberConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The dynamic multiply keeps the runtime numeric type: int 3 gives int -3, and double
            // 2.5 gives -2.5. A non-numeric value throws at runtime.
            return (dynamic)value * -1;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
