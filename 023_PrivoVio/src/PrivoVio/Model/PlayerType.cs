/*
 * Four player kinds; Audio is zero, so default(PlayerType) is Audio.
 */
namespace PrivoVio.Model
{
    public enum PlayerType
    {
        Audio,
        Video,
        PatientMonitor,
        Debrief
    }
}
