/*
 * Base for vital readings: each one carries two times, a fast-forward flag and an Id. Subclasses
 * implement Copy by setting their own values and then calling CopyTo.
 */
using Zalrevel.SimulationLib;

namespace BelreNix.Model.Vitals
{
    public abstract class VitalsBase
    {
        public abstract VitalsBase Copy();

        public long Time { get; set; }

        public long TimeIncludingFastForwardsMs { get; set; }

        public bool InFastForward { get; set; }

        public int Id { get; set; }

        /// <summary>
        /// Copies only the two times and the flag. Id is not copied, so every copy starts with Id
        /// zero.
        /// </summary>
        protected void CopyTo(VitalsBase dst)
        {
            dst.Time = Time;
            dst.TimeIncludingFastForwardsMs = TimeIncludingFastForwardsMs;
            dst.InFastForward = InFastForward;
        }
    }
}
