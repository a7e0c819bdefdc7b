/*
 * Maps a nullable boolean binding value to a background brush: true gives the blue ARGB constant,
 * and false or null give the light gray one, each parsed from hex text into a new SolidColorBrush
 * on every call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace BelreNix.Converters
{
    public class BooleanToColorConverter : IValueConverter
    {
        private static List<Tuple<int, SolidColorBrush>> IdColors = new List<Tuple<int, SolidColorBrush>>();

        private const string lightGrayBackground = "#FFA8A8A8";
        private const string blueBackground = "#FF029CA8";

        /// <summary>
        /// Any non-null value that is not a bool makes the cast throw InvalidCastException.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return new SolidColorBrush(ConvertStringToColor(lightGrayBackground));

            if ((bool)value)
            {
                return new SolidColorBrush(ConvertStringToColor(blueBackground));
            }
            return new SolidColorBrush(ConvertStringToColor(lightGrayBackground));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Parses "#AARRGGBB" or "#RRGGBB", with the '#' optional; six digits leave alpha at 255.
        /// For "#FF029CA8" the length is 8, so a=0xFF and start=2, then r=0x02, g=0x9C and b=0xA8.
        /// Shorter text makes Substring throw.
        /// </summary>
        private Color ConvertStringToColor(String hex)
        {
            hex = hex.Replace("#", "");
            byte a = 255;
            byte r = 255;
            byte g = 255;
            byte b = 255;

            int start = 0;
            if (hex.Length == 8)
            {
                a = byte.Parse(hex.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                start = 2;
            }

            r = byte.Parse(hex.Substring(start, 2), System.Globalization.NumberStyles.HexNumber);
            g = byte.Parse(hex.Substring(start + 2, 2), System.Globalization.NumberStyles.HexNumber);
            b = byte.Parse(hex.Substring(start + 4, 2), System.Globalization.NumberStyles.HexNumber);

            return Color.FromArgb(a, r, g, b);

        }
    }
}
