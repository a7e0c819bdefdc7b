/*
 * Immutable pair of low and high bounds, both fixed by the constructor.
 */
using System;

namespace PrivoVio.Model
{
    public class Range
    {
        public Range(double low, double high)
        {
            Low = low;
            High = high;
        }
        public double High { get; private set; }
        public double Low { get; private set; }
    }
}
