/*
 * SpO2 reading kept as a double percentage. Copy duplicates it, then CopyTo adds the shared timing
 * fields.
 */
namespace PrivoVio.Model.Vitals
{
    public class SpO2 : VitalsBase
    {
        public double SPO2Percentage { get; set; }

        public override VitalsBase Copy()
        {
            var v = new SpO2()
            {
                SPO2Percentage = this.SPO2Percentage
            };
            CopyTo(v);
            return v;
        }
    }
}
