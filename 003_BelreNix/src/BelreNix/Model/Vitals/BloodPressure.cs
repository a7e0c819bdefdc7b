/*
 * A blood pressure vital with a derived mean arterial pressure.
 */
using System;

namespace BelreNix.Model.Vitals
{
    public class BloodPressure : VitalsBase
    {
        public double Diastolic { get; set; }

        public double Systolic { get; set; }

        /// <summary>
        /// Rounds each value to a whole number, counts diastolic twice and uses integer division.
        /// For example, 80 over 120 gives (160+120)/3 = 93, with 93.33 truncated.
        /// </summary>
        public int MAP => ((2 * System.Convert.ToInt32(Math.Round(Diastolic, 0))) + System.Convert.ToInt32(Math.Round(Systolic, 0))) / 3;

        public override VitalsBase Copy()
        {
            var newElement = new BloodPressure
            {
                Diastolic = Diastolic,
                Systolic = Systolic,
            };

            CopyTo(newElement);
            return newElement;
        }
    }
}
