/*
 * A heart rate vital. Copy clones the beats value and lets the base class copy the timing fields,
 * which leaves Id at zero.
 */
namespace BelreNix.Model.Vitals
{
    public class HeartRate : VitalsBase
    {
        public int BeatsPerMinute { get; set; }

        public override VitalsBase Copy()
        {
            var newElement = new HeartRate
            {
                BeatsPerMinute = this.BeatsPerMinute,
            };

            CopyTo(newElement);
            return newElement;
        }
    }
}
