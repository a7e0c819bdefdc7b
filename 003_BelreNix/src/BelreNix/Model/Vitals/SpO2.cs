/*
 * An oxygen saturation vital stored as a double percentage. Copy duplicates it and the base timing
 * fields, but not Id.
 */
namespace BelreNix.Model.Vitals
{
    public class SpO2 : VitalsBase
    {
        public double SPO2Percentage { get; set; }

        public override VitalsBase Copy()
        {
            var newElement = new SpO2
            {
                SPO2Percentage = SPO2Percentage
            };

            CopyTo(newElement);
            return newElement;
        }
    }
}
