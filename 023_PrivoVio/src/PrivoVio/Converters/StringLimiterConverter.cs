/*
 * Shortens a value's text so that StringList.Count entries together fit MaximumTotalLength, ending
 * each shortened string with dots. The list's contents are never read, only its count. Deriving
 * from FrameworkElement lets both limits be bound as dependency properties.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using PrivoVio.Model;
using System.Globalization;
using System.Windows;

namespace PrivoVio.Converters
{
    public class StringLimiterConverter : FrameworkElement, IValueConverter
    {
        public static readonly DependencyProperty StringListProperty =
            DependencyProperty.Register("StringList",typeof(List<string>),typeof(StringLimiterConverter),null);

        public static readonly DependencyProperty MaximumTotalLengthProperty =
            DependencyProperty.Register("MaximumTotalLength",typeof(Int32),typeof(StringLimiterConverter),new PropertyMetadata(0));
    
        public List<string> StringList
        {
            get { return GetValue(StringListProperty) as List<string>; }
            set { SetValue(StringListProperty, value); }
        }

        public int MaximumTotalLength
        {
            get { return (int) GetValue(MaximumTotalLengthProperty); }
            set { SetValue(MaximumTotalLengthProperty, value); }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return string.Empty;

            // Integer division: a limit of 20 shared by 3 strings gives 6 characters each. A null
            // StringList throws NullReferenceException, and an empty one throws
            // DivideByZeroException.
            var maxLengthPerItem = MaximumTotalLength/StringList.Count;
            // Two characters of each shortened result are kept for the dot padding.
            var reservedSpace = 2;
            // With a limit of 6, "Ventilation" keeps 4 characters and is padded to "Vent..". With
            // a limit of 1, no characters are kept and the result is ".". Values that fit are
            // returned unchanged, not converted to string.
            if (value.ToString().Length > maxLengthPerItem)
                return value.ToString().ToString().Substring(0,Math.Max(0,maxLengthPerItem-(reservedSpace))).PadRight(maxLengthPerItem,'.');
            else
                return value;         
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

    }
}
