/*
 * Heart rate reading. Copy clones the beats value into a new instance, then CopyTo adds the shared
 * timing fields.
 */
namespace PrivoVio.Model.Vitals
{
    public class HeartRate : VitalsBase
    {
        public int BeatsPerMinute { get; set; }

        public override VitalsBase Copy()
        {
            var v = new HeartRate()
            {
                BeatsPerMinute = this.BeatsPerMinute
            };
            CopyTo(v);
            return v;
        }
    }
}
