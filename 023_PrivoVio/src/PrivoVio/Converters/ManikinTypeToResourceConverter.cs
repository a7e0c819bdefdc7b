/*
 * Picks a silhouette Style from the application resources for a numeric manikin type, so the view
 * can draw a matching body outline. Each listed id maps to one of four silhouettes, and every id
 * not listed falls back to the female silhouette. Null yields null, and ConvertBack is not
 * supported.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PrivoVio.Converters
{
    public class ManikinTypeToResourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            // The value is unboxed straight to int, so a boxed string or long throws
            // InvalidCastException; only a boxed int works.
            switch ((int)value)
            {
                case 1:
                    // The as cast yields null when the resource is missing or is not a Style. Ids
                    // 1, 2, 4 and 9 give the male silhouette; 6, 8, 30, 31 and 41 the baby one; 21
                    // the child one; and 5, 20, 22, 23, 40 and 42 the female one.
                    return Application.Current.Resources["MALE_SILHUETTE"] as Style;

                case 2:
                    return Application.Current.Resources["MALE_SILHUETTE"] as Style;

                case 4:
                    return Application.Current.Resources["MALE_SILHUETTE"] as Style;

                case 5:
                    return Application.Current.Resources["FEMALE_SILHUETTE"] as Style;

                case 6:
                    return Application.Current.Resources["BABY_SILHUETTE"] as Style;

                case 8:
                    return Application.Current.Resources["BABY_SILHUETTE"] as Style;

                case 9:
                    return Application.Current.Resources["MALE_SILHUETTE"] as Style;

                case 20:
                    return Application.Current.Resources["FEMALE_SILHUETTE"] as Style;

                case 21:
                    return Application.Current.Resources["CHILD_SILHUETTE"] as Style;

                case 22:
                    return Application.Current.Resources["FEMALE_SILHUETTE"] as Style;

                case 23:
                    return Application.Current.Resources["FEMALE_SILHUETTE"] as Style;

                case 30:
                    return Application.Current.Resources["BABY_SILHUETTE"] as Style;

                case 31:
                    return Application.Current.Resources["BABY_SILHUETTE"] as Style;

                case 40:
                    return Application.Current.Resources["FEMALE_SILHUETTE"] as Style;

                case 41:
                    return Application.Current.Resources["BABY_SILHUETTE"] as Style;

                case 42:
                    return Application.Current.Resources["FEMALE_SILHUETTE"] as Style;

                // Any unlisted id, for example 3 or 200, gets the same female silhouette as the
                // listed female ids.
                default:
                    return Application.Current.Resources["FEMALE_SILHUETTE"] as Style;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
