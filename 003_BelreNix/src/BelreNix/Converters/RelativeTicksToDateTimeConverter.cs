/*
 * Shows how far a timeline timestamp lies after StartTime as elapsed time. Convert parses the
 * bound value as a long and converts both it and StartTime through TimeHelper before subtracting.
 * It then adds the fast-forward seconds TimeHelper reports for the timestamp and formats the
 * result as a TimeSpan. A zero start, an unparsable or zero value, or a timestamp before the start
 * all display "00:00".
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

using BelreNix.Helpers;


namespace BelreNix.Converters
{
    /// <summary>
    /// Converts a timeline timestamp to an elapsed "mm:ss" string relative to StartTime
    /// </summary>
    public class RelativeTicksToDateTimeConverter : FrameworkElement, IValueConverter
    {

        #region Dependency Properties
        // Using a DependencyProperty as the backing store for StartTimeProperty.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty StartTimeProperty =
            DependencyProperty.Register("StartTime", typeof(long), typeof(RelativeTicksToDateTimeConverter), new PropertyMetadata((long)86400));

        #endregion

        public long StartTime
        {
            get
            {

                var value = GetValue(StartTimeProperty);
                if (value == null)
                    return 0;

                return (long)value;
            }

            set
            {
                SetValue(StartTimeProperty, value);
            }
        }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return null;

            if (StartTime == 0)
                return "00:00";

            long dt = 0;
            // A failed parse leaves dt at 0, which the next check turns into "00:00".
            Int64.TryParse(value.ToString(), out dt);

            if (dt == 0)
                return "00:00";

            long relativeTicks = TimeHelper.ConvertFromTimeLineTimeStamp(dt);
            relativeTicks -= TimeHelper.ConvertFromTimeLineTimeStamp(StartTime);

            if (relativeTicks < 0)
                return "00:00";

            // Fast-forward seconds are scaled by SecondTicks so they add in tick units.
            relativeTicks += TimeHelper.GetFastForwardSeconds(dt) * TimeHelper.SecondTicks;

            TimeSpan ts = TimeSpan.FromTicks(relativeTicks);
            string format = "{0:mm}:{0:ss}";

            // Hours appear from one hour up: 125 s shows "02:05" and 90 min shows "01:30:00". hh
            // is the hours component, so whole days are dropped.
            if (ts.TotalMilliseconds >= 3600000)
                format = "{0:hh}:{0:mm}:{0:ss}";

            return String.Format(format, ts);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }

}
