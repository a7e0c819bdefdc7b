/*
 * Abstract base for timed vital-sign readings. Each subclass's Copy builds its own instance and
 * calls CopyTo for the shared fields.
 */
namespace PrivoVio.Model.Vitals
{
    public abstract class VitalsBase
    {
        public long Time { get; set; }
        public long TimeIncludingFastForwardsMs { get; set; }

        public bool InFastForward { get; set; }

        public int Id { get; set; }

        public abstract VitalsBase Copy();

        /// <summary>
        /// Copies only the time and fast-forward fields, so Id stays at its default of 0 on the
        /// copy.
        /// </summary>
        protected void CopyTo(VitalsBase dst)
        {
            dst.Time = this.Time;
            dst.TimeIncludingFastForwardsMs = this.TimeIncludingFastForwardsMs;
            dst.InFastForward = this.InFastForward;
        }
    }
}
