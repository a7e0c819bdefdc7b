/*
 * Picks the mark image resource for a general event log entry from the sign of its numeric grade.
 * Values that are not EventType, null values and invalid grades get NoMark; ConvertBack throws.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

using Zalrevel.UnifiedLogLib;

namespace BelreNix.Converters
{
    public class LogItemEventTypeToImageConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is EventType)
            {
                EventType eventType = (EventType) value;
                // Entries without a valid grade skip the sign check and fall to NoMark.
                if (eventType != null && eventType.IsValidNumericGrade)
                {
                    // For example, a grade of -3 gives NotCorrectMark, 1 gives CorrectMark and 0
                    // gives NoMark.
                    if (eventType.NumericGrade < 0)
                    {
                        return Application.Current.Resources["NotCorrectMark"];
                    }
                    else if (eventType.NumericGrade > 0)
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
