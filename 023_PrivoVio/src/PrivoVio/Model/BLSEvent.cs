/*
 * Data record for one timed BLS event: a millisecond time in Msecs, an identifier in EventId and a
 * kind from BLSEventType.
 */
namespace PrivoVio.Model
{
    public class BLSEvent
    {
        public enum BLSEventType
        {
            /// <summary>
            /// Undefined is the first member, so it is the value EventType holds until something
            /// sets it.
            /// </summary>
            Undefined,
            Shock,
            AED_Error,
            AED_OKPad,
            AED_NotOKPad,
            AED_ShockAdvised,
            AED_NoShockAdvised,
            AED_ShockGiven,
            AED_MotionStart,
            AED_ECG_NoECGRhythm,
            AED_ECG_VFIB,
            AED_ECG_VTFAST,
            AED_ECG_VTSLOW,
            AED_ECG_NSR,
            AED_ECG_ASYSTOLE,
            AED_ECG_PEA,
            AED_ECG_BRADYCARDIA,
            AED_ECG_SVT
        }

        public long Msecs { get; set; }
        public string EventId { get; set; }
        public BLSEventType EventType { get; set; }
    }
}
