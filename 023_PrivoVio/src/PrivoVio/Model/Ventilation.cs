/*
 * Data record for one ventilation: a start time in milliseconds, an optional end time, a volume, a
 * VentilationType and an integer marker value.
 */
using System;

namespace PrivoVio.Model
{
    public class Ventilation
    {
        //time in milliseconds
        public long Msecs { get; set; }

        public long? EndTime { get; set; }

        public int VentVolume { get; set; }

        public VentilationType Type { get; set; }

        public int MarkerValue { get; set; }
    }
}
