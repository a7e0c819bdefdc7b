/*
 * Formats a log timestamp as the time elapsed since the bound start time. Both values pass through
 * TimeHelper.ConvertFromTimeLineTimeStamp before one is subtracted from the other. The
 * fast-forward seconds that TimeHelper reports for the timestamp are then added, scaled by
 * SecondTicks. A null value gives null. A zero start time, an unparseable or zero value, or a
 * value before the start gives 00:00.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using PrivoVio.Helpers;

namespace PrivoVio.Converters
{
    public class RelativeTicksToDateTimeConverter : FrameworkElement, IValueConverter
    {
        public long StartTime
        {
            get { return (long)GetValue(StartTimeProperty); }
            set { SetValue(StartTimeProperty, value); }
        }

        /// <summary>
        /// The default is 86400, so the zero-start check below only fires once a zero start time is
        /// bound.
        /// </summary>
        public static readonly DependencyProperty StartTimeProperty =
            DependencyProperty.Register("StartTime", typeof(long), typeof(RelativeTicksToDateTimeConverter), new PropertyMetadata(24 * 60 * 60L));

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // check

            if (value == null)
            {
                return null;
            }

            if (StartTime == 0)
            {
                return "00:00";
            }

            // convert

            long ticks = 0L;
            // The value is parsed from its string form, so numbers and numeric strings both work;
            // a failed parse leaves ticks at zero and shows 00:00.
            long.TryParse(value.ToString(), out ticks);

            if (ticks == 0)
            {
                return "00:00";
            }

            long relativeTicks = TimeHelper.ConvertFromTimeLineTimeStamp(ticks);
            relativeTicks -= TimeHelper.ConvertFromTimeLineTimeStamp(StartTime);

            // This check runs before the fast-forward seconds are added, so only the plain
            // difference decides whether the entry counts as before the start.
            if (relativeTicks < 0)
            {
                return "00:00";
            }

            // calculate fast forward time
            relativeTicks += (TimeHelper.GetFastForwardSeconds(ticks) * TimeHelper.SecondTicks);

            var timeSpan = TimeSpan.FromTicks(relativeTicks);

            string stringFormat = "{0:mm}:{0:ss}";
            // Below one hour only minutes and seconds are shown, so 5 min 30 s reads 05:30. From
            // 3600000 ms up the hours are added, so 1 h 30 min reads 01:30:00. The hh specifier
            // shows only the hours part of the TimeSpan, so whole days are not shown.
            if (timeSpan.TotalMilliseconds >= 3600000)
            {
                stringFormat = "{0:hh}:{0:mm}:{0:ss}";
            }
            return String.Format(stringFormat, timeSpan);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion IValueConverter Members
    }
}
