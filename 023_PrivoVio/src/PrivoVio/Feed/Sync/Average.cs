/*
 * Running averages over long samples, truncated to long: Average keeps a cumulative mean updated
 * one value at a time without storing a sum, and MovingAverage keeps the mean of only the most
 * recent Max values in a queue. Helpers records the current UTC file time when it is constructed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrivoVio.Feed.Sync
{
    public class Average
    {
        double _average;
        double _counter;

        public long Compute(long value)
        {
            // Incremental mean: after n values, avg = (n-1)/n * avg + value/n. For example, 10
            // then 20 gives 10, then 0.5*10 + 0.5*20 = 15.
            _counter++;
            if (_counter == 1)
            {
                _average = value;
            }
            else
            {
                double a = ((_counter - 1.0) / (_counter));
                double b = 1.0 / (_counter);
                _average = a * _average + b * value;
            }

            return Avg;
        }

        public long Avg
        {
            get
            {
                // The cast truncates toward zero, so a mean of 15.9 reads as 15.
                return (long)_average;
            }
        }
        public long Counter
        {
            get
            {
                return (long)_counter;
            }
        }
        public void Clear()
        {
            // Zeroing the counter makes the next Compute take its value as the whole mean.
            _average = 0.0;
            _counter = 0.0;
        }
    }

    public class MovingAverage
    {
        public MovingAverage(long max)
        {
            Max = max;
        }

        public long Max { get; set; }
        Queue<long> _queue = new Queue<long>();
        public int Count
        {
            get
            {
                return _queue.Count;
            }
        }

        public long Compute(long value)
        {
            _queue.Enqueue(value);
            // One oldest value is dropped per call. For example, Max 3 fed 1, 2, 3, 4 keeps 2, 3,
            // 4 and returns 3.
            if (_queue.Count > Max)
            {
                _queue.Dequeue();
            }
            return Avg;
        }

        public long Avg
        {
            get
            {
                // An empty queue returns 0 because Enumerable.Average throws on an empty sequence.
                if (_queue.Count == 0) return 0;
                return (long)_queue.Average();
            }
        }
    }

    public class Helpers
    {
        public long Now { get; set; }
        public long DeltaTime { get; set; }

        public Helpers()
        {
            // The current local time converted to UTC file time, in 100-nanosecond ticks.
            Now = DateTime.Now.ToFileTimeUtc();

            if (_firstTimeStamp == 0)
            {
                _firstTimeStamp = Now;
                DeltaTime = 0;
            }
            else
            {
                DeltaTime = Now - _firstTimeStamp;
            }
        }

        public void WriteDebug(List<View> views)
        {
        }

        long _firstTimeStamp;
    }
}
