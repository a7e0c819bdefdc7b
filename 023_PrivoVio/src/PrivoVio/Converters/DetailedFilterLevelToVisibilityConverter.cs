/*
 * Ignores the bound value and reports only whether SelectedFilter is Detailed: true or false for
 * boolean targets, and Visible or Collapsed for any other target type. Deriving from
 * FrameworkElement lets SelectedFilter be a dependency property that can itself be bound.
 */
using System;
using System.Windows.Data;
using PrivoVio.Model;
using System.Globalization;
using System.Windows;

namespace PrivoVio.Converters
{
    public class DetailedFilterLevelToVisibilityConverter : FrameworkElement, IValueConverter
    {

        /// <summary>
        /// Defaults to Basic, so the converter gives false or Collapsed until the property is set
        /// to Detailed.
        /// </summary>
        public static readonly DependencyProperty SelectedFilterProperty = DependencyProperty.Register("SelectedFilter", typeof(LogFilterLevel), typeof(DetailedFilterLevelToVisibilityConverter),new PropertyMetadata(LogFilterLevel.Basic));


        public LogFilterLevel SelectedFilter
        {
            get { return (LogFilterLevel)GetValue(SelectedFilterProperty); }
            set { SetValue(SelectedFilterProperty, value); }
        }

   


         public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
         {
             // An exact type match is required, so a target of type bool? falls through to the
             // Visibility result.
             if (targetType == typeof(bool))
             {
                 if (SelectedFilter == LogFilterLevel.Detailed)
                     return true;
                 else
                     return false;                           
             }

             if (SelectedFilter == LogFilterLevel.Detailed)
               return Visibility.Visible;
             else
               return Visibility.Collapsed;
           
        }



        /// <summary>
        /// The converter is one-way only, and writing back from the target throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }



    }
}
