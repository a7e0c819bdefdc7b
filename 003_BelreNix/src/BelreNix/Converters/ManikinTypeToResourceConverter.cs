/*
 * Chooses a silhouette Style for a manikin type by looking up one of four application resources:
 * male, female, child or baby. The bound value must be a boxed int. Ids without a case, such as 3,
 * 7, 32 or 200, fall to the default and get the female silhouette. ConvertBack throws, so bindings
 * must be one-way.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;

using BelreNix.Model;
using BelreNix.Properties;

namespace BelreNix.Converters
{
    public class ManikinTypeToResourceConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert( object value, Type targetType, object parameter, CultureInfo culture )
        {
            // A null value returns null rather than a default silhouette.
            if (value == null)
                return null;

            // Unboxing needs an exact int: a boxed long, a boxed short or a numeric string throws
            // InvalidCastException.
            int manikinType = (int)value;

            // Male: 1, 2, 4, 9. Female: 5, 20, 22, 23, 40, 42 and default. Child: 21 only. Baby:
            // 6, 8, 30, 31, 41.
            switch (manikinType) // integer value used
            {
                case 1: // ALS
                    // 'as Style' yields null if the resource under this key is not a Style.
                    return Application.Current.Resources["MALE_SILHUETTE"] as Style;
                case 2: // Mr. Kelly basic
                    return Application.Current.Resources["MALE_SILHUETTE"] as Style;
                case 4: // Mr. Kelly advanced
                    return Application.Current.Resources["MALE_SILHUETTE"] as Style;
                case 5: // Nursing Anne
                    return Application.Current.Resources["FEMALE_SILHUETTE"] as Style;
                case 6: // Mr Kid.
                    return Application.Current.Resources["BABY_SILHUETTE"] as Style;
                case 8: // Nursing Baby
                    return Application.Current.Resources["BABY_SILHUETTE"] as Style;
                case 9: // ECG Trainer
                    return Application.Current.Resources["MALE_SILHUETTE"] as Style;
                case 20: // RASim
                    return Application.Current.Resources["FEMALE_SILHUETTE"] as Style;
                case 21: // SimJunior
                    return Application.Current.Resources["CHILD_SILHUETTE"] as Style;
                case 22: // SimMom
                    return Application.Current.Resources["FEMALE_SILHUETTE"] as Style;
                case 23: // RASim CC
                    return Application.Current.Resources["FEMALE_SILHUETTE"] as Style;
                case 30: // SimBaby
                    return Application.Current.Resources["BABY_SILHUETTE"] as Style;
                case 31: // SimNewB
                    return Application.Current.Resources["BABY_SILHUETTE"] as Style;
                case 40: // ResusciAnneQCPR
                    return Application.Current.Resources["FEMALE_SILHUETTE"] as Style;
                case 41: // ResusciBabyQCPR
                    return Application.Current.Resources["BABY_SILHUETTE"] as Style;
                case 42: // ResusciAnneQCPRD
                    return Application.Current.Resources["FEMALE_SILHUETTE"] as Style;
                // Any id without a case, including 0, lands here.
                default: // No Manikin
                    return Application.Current.Resources["FEMALE_SILHUETTE"] as Style;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
