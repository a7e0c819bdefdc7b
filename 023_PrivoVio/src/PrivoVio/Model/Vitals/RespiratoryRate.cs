/*
 * Respiratory rate reading. Copy clones the breaths value into a new instance, then CopyTo adds
 * the shared timing fields.
 */
namespace PrivoVio.Model.Vitals
{
    public class RespiratoryRate : VitalsBase
    {
        public int BreathsPerMinute { get; set; }

        public override VitalsBase Copy()
        {
            var v = new RespiratoryRate()
            {
                BreathsPerMinute = this.BreathsPerMinute
            };
            CopyTo(v);
            return v;
        }
    }
}
