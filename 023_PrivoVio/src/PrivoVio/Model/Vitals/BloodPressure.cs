/*
 * Blood pressure reading whose mean arterial pressure is derived from the two stored values rather
 * than kept as a field.
 */
using System;

namespace PrivoVio.Model.Vitals
{
    public class BloodPressure : VitalsBase
    {
        public double Diastolic { get; set; }

        public double Systolic { get; set; }

        /// <summary>
        /// Integer division truncates the result: diastolic 80 and systolic 120 give (160 + 120) /
        /// 3 = 93.
        /// </summary>
        public int MAP  { get { return (2 * Convert.ToInt32(Math.Round(Diastolic)) + Convert.ToInt32(Math.Round(Systolic))) / 3; } }

        public override VitalsBase Copy()
        {
            var v = new BloodPressure()
            {
                Diastolic = this.Diastolic,
                Systolic = this.Systolic
            };
            CopyTo(v);
            return v;
        }
    }
}
