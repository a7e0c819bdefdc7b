/*
 * Picks a brush from application resources depending on whether an integer value lies within an
 * inclusive minimum–maximum range. Deriving from FrameworkElement lets both bounds be bound as
 * dependency properties.
 */
using System;
using System.Windows.Data;
using PrivoVio.Model;
using System.Globalization;
using System.Windows;
using System.Windows.Media;

namespace PrivoVio.Converters
{
    public class VentilationColorConverter : FrameworkElement, IValueConverter
    {
        public static readonly DependencyProperty VentilationCorrectVolumeMinProperty =
            DependencyProperty.Register("VentilationCorrectVolumeMin", typeof(Int32), typeof(VentilationColorConverter), new PropertyMetadata(0));

        public static readonly DependencyProperty VentilationCorrectVolumeMaxProperty =
            DependencyProperty.Register("VentilationCorrectVolumeMax", typeof(Int32), typeof(VentilationColorConverter), new PropertyMetadata(0));

        public int VentilationCorrectVolumeMin
        {
            get { return (int)GetValue(VentilationCorrectVolumeMinProperty); }
            set { SetValue(VentilationCorrectVolumeMinProperty, value); }
        }

        public int VentilationCorrectVolumeMax
        {
            get { return (int)GetValue(VentilationCorrectVolumeMaxProperty); }
            set { SetValue(VentilationCorrectVolumeMaxProperty, value); }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value produces a null brush for the target.
            if (value == null)
                return null;

            // This is an unboxing cast, so only a boxed Int32 works, and values such as long or
            // double throw InvalidCastException.
            var intValue = (Int32)value;

            // Both bounds are inclusive. With a minimum of 400 and a maximum of 600, both 400 and
            // 600 give the OK brush and 601 gives the NOK brush. With the default 0 and 0, only 0
            // counts as OK.
            if (intValue >= VentilationCorrectVolumeMin && intValue <= VentilationCorrectVolumeMax)
                return Application.Current.Resources["VentilationOKColor"] as SolidColorBrush;
            else
                return Application.Current.Resources["VentilationNOKColor"] as SolidColorBrush;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The converter is one-way only, and writing back from the target throws.
            throw new NotImplementedException();
        }

    }
}
