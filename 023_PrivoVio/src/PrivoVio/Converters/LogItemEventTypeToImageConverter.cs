/*
 * Chooses a mark resource for a log event from the sign of its numeric grade, the same rule the
 * drug event converter uses. Below zero gives the wrong mark and above zero the correct mark.
 * Zero, an invalid grade or a value that is not an EventType gives no mark. ConvertBack is not
 * supported.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Zalrevel.UnifiedLogLib;

namespace PrivoVio.Converters
{
    public class LogItemEventTypeToImageConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is EventType)
            {
                var evt = (EventType)value;
                // An invalid grade skips straight to the no-mark result at the end.
                if (evt != null && evt.IsValidNumericGrade)
                {
                    if (evt.NumericGrade < 0)
                    {
                        return Application.Current.Resources["NotCorrectMark"];
                    }
                    else
                        if (evt.NumericGrade > 0)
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
