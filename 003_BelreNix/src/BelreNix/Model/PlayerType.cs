/*
 * Kinds of player: audio, video or patient monitor; Audio is first and so the default.
 */
namespace BelreNix.Model
{
    public enum PlayerType
    {
        Audio,
        Video,
        PatientMonitor
    }
}
