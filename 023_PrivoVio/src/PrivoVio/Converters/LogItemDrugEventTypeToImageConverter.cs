/*
 * Maps a drug event from the log to a mark resource by the sign of its numeric grade. A negative
 * grade gives the wrong mark and a positive one the correct mark. Zero, an invalid grade or a
 * value that is not a DrugEventType gives no mark. The grade rule is the same as in the event and
 * comment converters, and ConvertBack is not supported.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Zalrevel.UnifiedLogLib;
using static Zalrevel.UnifiedLogLib.Enumerations;

namespace PrivoVio.Converters
{
    public class LogItemDrugEventTypeToImageConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is DrugEventType)
            {
                var drugEvent = (DrugEventType) value;
                // Only a grade flagged as valid is read; otherwise the no-mark fallback at the end
                // is used.
                if (drugEvent != null && drugEvent.IsValidNumericGrade)
                {
                    if (drugEvent.NumericGrade < 0)
                    {
                        return Application.Current.Resources["NotCorrectMark"];
                    }
                    else
                        if (drugEvent.NumericGrade > 0)
                        {
                            return Application.Current.Resources["CorrectMark"];
                        }
                        else
                        {
                            return Application.Current.Resources["NoMark"];
                        }

                }
            }
            return Application.Current.Resources["NoMark"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion IValueConverter Members
    }
}
