/*
 * Gives each integer id a distinct brush from six fixed colors, first come first served, and
 * returns the same brush for that id on later calls. Assignments live in a static list shared by
 * every instance and are never removed. Once six ids hold colors, any new id gets a plain white
 * brush that is not recorded.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using System.Windows.Media;

namespace BelreNix.Converters
{
    public class IdToColorConverter : IValueConverter
    {
        private static List<Tuple<int, SolidColorBrush>> IdColors = new List<Tuple<int, SolidColorBrush>>();

        /// <summary>
        /// Builds a new list on each read, so colors are compared by Color value, not by brush
        /// identity.
        /// </summary>
        private List<SolidColorBrush> AvailableColors
        {
            get {
                return new List<SolidColorBrush>() {
                    new SolidColorBrush(Colors.Blue),
                    new SolidColorBrush(Colors.Yellow),
                    new SolidColorBrush(Colors.Green),
                    new SolidColorBrush(Colors.Magenta),
                    new SolidColorBrush(Colors.Orange),
                    new SolidColorBrush(Colors.Purple)
            }; }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return new SolidColorBrush(Colors.White);

            // A boxed value that is not exactly int, such as a long, throws here.
            int deviceid = (int)value;
            var possibleAlreadySelectedColor = IdColors.Where(x => x.Item1 == deviceid).FirstOrDefault();

            // Example: ids 5 then 9 get Blue then Yellow; a later 5 returns the stored Blue brush
            // instance.
            if (possibleAlreadySelectedColor == null)
            {
                foreach (SolidColorBrush color in AvailableColors)
                {
                    bool taken = false;
                    foreach (var idColor in IdColors)
                    {
                        if(idColor.Item2.Color == color.Color)
                        {
                            taken = true;
                        }
                    }

                    if(!taken)
                    {
                        IdColors.Add(new Tuple<int, SolidColorBrush>(deviceid, color));
                        return color;
                    }
                }

                return new SolidColorBrush(Colors.White);
            }
            else
            {
                return possibleAlreadySelectedColor.Item2;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
