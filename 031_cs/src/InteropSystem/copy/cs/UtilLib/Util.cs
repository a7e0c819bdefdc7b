/*
 * Formats doubles to a requested number of significant digits using the invariant culture. Helper
 * methods count the significant digits in a number string and find the position of a value's
 * leading digit. A comma-joining helper and a translation shortcut sit alongside.
 */
using System;
using System.Globalization;

namespace UtilLib
{
    public class Util
    {
        public static String _(String str)
        {
            return Translator.getTranslation(str);
        }

        /// <summary>
        /// Picks the digit count for the F format from three cases: already the requested number of
        /// significant digits, a string with a point or exponent, or a whole number that needs
        /// padding. Examples: 0.5 with 2 gives "0.50", 123.4 with 2 gives "123", and 12 with 4
        /// gives "12.00". A count of zero or less calls ASSERT(false) and returns an empty string.
        /// </summary>
        public static String normalizedString(double value, int significantDigits)
        {
            String s3 = "";
            if (significantDigits <= 0)
            {
                Custom_Assert.ASSERT(false);
            }
            else
            {
                bool decimalPointFound = false;
                int digitsAfterPoint = significantDigits;
                int firstDigitPosition = firstDigitPos(value);
                int nSignificantDigits = countSignificantDigits(value.ToString(CultureInfo.InvariantCulture), ref decimalPointFound);
                if (nSignificantDigits == significantDigits)
                {
                    if (firstDigitPosition > 0)
                    {
                        digitsAfterPoint = significantDigits - firstDigitPosition;
                    }
                    else
                    {
                        digitsAfterPoint = significantDigits + Math.Abs(firstDigitPosition + 1);
                    }
                }
                else if (decimalPointFound)
                {
                    if (firstDigitPosition >= 0)
                    {
                        digitsAfterPoint = Math.Max(0, significantDigits - firstDigitPosition);
                    }
                    else
                    {
                        digitsAfterPoint = significantDigits + Math.Abs(firstDigitPosition + 1);
                    }
                    Math.Round(value, Math.Min(15, digitsAfterPoint));
                }
                else//Round up/down
                {
                    digitsAfterPoint = Math.Max(0, significantDigits - nSignificantDigits);
                }
                s3 = value.ToString("F" + digitsAfterPoint, CultureInfo.InvariantCulture);
            }

            return s3;
        }

        /// <summary>
        /// Counts digits from the first nonzero digit onward, so leading zeros are skipped while
        /// inner and trailing zeros count; the sign is ignored. Scanning stops at an exponent
        /// marker, which also sets decimalPointFound. Example: "0.0305" gives 3, with the flag set.
        /// </summary>
        public static int countSignificantDigits(String s, ref bool decimalPointFound)
        {
            decimalPointFound = false;
            int significantDigits = 0;
            bool nonZeroDigitFound = false;
            foreach (var c in s)
            {
                if (c == '.')
                {
                    decimalPointFound = true;
                }
                else if (c == 'E' || c == 'e')
                {
                    decimalPointFound = true;
                    break;
                }
                else if (char.IsDigit(c))
                {
                    if (c != '0')
                    {
                        nonZeroDigitFound = true;
                    }
                    if (nonZeroDigitFound)
                    {
                        ++significantDigits;
                    }
                }
            }
            return significantDigits;
        }

        /// <summary>
        /// Returns the place of the leading digit: 1 for units, 3 for hundreds, -1 for tenths and
        /// -2 for hundredths. The result is 0 only for exactly 0.0. Magnitudes of 1e10 and above
        /// give 11, and those below 1e-11 stay at -12.
        /// </summary>
        public static int firstDigitPos(double value)
        {
            int ret = -12;
            double[] arr = {	10000000000.0, 
                    1000000000.0, 
                    100000000.0, 
                    10000000.0, 
                    1000000.0,
                    100000.0,
                    10000.0,
                    1000.0, 
                    100.0,
                    10.0, 
                    1.0, 
                    0.1, 
                    0.01, 
                    0.001, 
                    0.0001, 
                    0.00001, 
                    0.000001, 
                    0.0000001, 
                    0.00000001, 
                    0.000000001, 
                    0.0000000001,
                    0.00000000001};
            if (value == 0.0) return 0;
            for (int i = 0; i < 22; i++)
            {
                if (Math.Abs(value) >= arr[i])
                {
                    ret = 11 - i > 0 ? 11 - i : 10 - i;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Appends name to a comma-separated list held in source, and a null or empty source
        /// becomes name alone. For example, "a" followed by "b" gives "a, b".
        /// </summary>
        public static void niceConcat(ref String source, String name)
        {
            if (String.IsNullOrEmpty(source)) source = name;
            else { source += ", "; source += name; }
        }

    }
}
