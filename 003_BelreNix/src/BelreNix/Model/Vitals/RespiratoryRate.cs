/*
 * A respiratory rate vital. Copy clones the breaths value and the base timing fields, but not Id,
 * which stays zero.
 */
namespace BelreNix.Model.Vitals
{
    public class RespiratoryRate : VitalsBase
    {
        public int BreathsPerMinute { get; set; }

        public override VitalsBase Copy()
        {
            var newElement = new RespiratoryRate
            {
                BreathsPerMinute = this.BreathsPerMinute,
            };

            CopyTo(newElement);
            return newElement;
            
        }
    }
}
