/*
 * Turns a packed 64-bit numerator/denominator pair, or two separate parts, into a decimal rate
 * rounded to two places.
 */
using System;

namespace DirectoryLib.Model
{
    public class FrameRate
    {
        private uint _numerator;
        private uint _denominator;
        private decimal _rate;

        public FrameRate(ulong frameRate)
        {
            _numerator = (uint)(frameRate >> 32);
            _denominator = (uint)frameRate;
            CalculateFrameRate();
        }
        public FrameRate(uint numerator, uint denominator)
        {
            _numerator = numerator;
            _denominator = denominator;
            CalculateFrameRate();
        }
        private void CalculateFrameRate()
        {

            // A zero denominator yields 0 instead of a DivideByZeroException. For example,
            // 30000/1001 gives 29.97.
            _rate = _denominator == 0 ? 0 : Math.Round(decimal.Divide(_numerator, _denominator),2);
        }

        public decimal Rate
        {
            get { return _rate; }
        }
    }
}
