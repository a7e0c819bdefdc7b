/*
 * Picks the mark image resource for a drug event log entry from the sign of its numeric grade.
 * Values that are not DrugEvent, null values and entries without a valid grade all get NoMark;
 * ConvertBack throws.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

using Zalrevel.UnifiedLogLib;
using static Zalrevel.UnifiedLogLib.Enumerations;

namespace BelreNix.Converters
{
    public class LogItemDrugEventTypeToImageConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is DrugEventType)
            {
                DrugEventType drugType = (DrugEventType) value;
                // Invalid grades are not inspected; they drop to the NoMark return below.
                if (drugType != null && drugType.IsValidNumericGrade)
                {
                    // Negative grades such as -1 give NotCorrectMark, positive ones such as 2 give
                    // CorrectMark, and exactly 0 falls to NoMark.
                    if (drugType.NumericGrade < 0)
                    {
                        return Application.Current.Resources["NotCorrectMark"];
                    }
                    else if (drugType.NumericGrade > 0)
                    {
                        return Application.Current.Resources["CorrectMark"];
                    }
                    return Application.Current.Resources["NoMark"];
                }
            }
            return Application.Current.Resources["NoMark"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
