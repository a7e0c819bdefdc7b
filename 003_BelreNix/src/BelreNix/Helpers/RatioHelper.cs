using System.Windows;

namespace BelreNix.Helpers
{
    public static class RatioHelper
    {
        /// <summary>
        /// Calculates the greatest common divisor (GCD) of two numbers.
        /// </summary>
        /// <param name="a">The first number.</param>
        /// <param name="b">The second number.</param>
        /// <returns>The greatest common divisor of the two numbers.</returns>
        public static int GCD(int a, int b)
        {
            int Remainder;

            // Euclid's loop: GCD(1920, 1080) steps through remainders 840, 240, 120, 0 and returns
            // 120. GCD(a, 0) returns a.
            while (b != 0)
            {
                Remainder = a % b;

                a = b;
                b = Remainder;
            }

            return a;
        }
    }
}
