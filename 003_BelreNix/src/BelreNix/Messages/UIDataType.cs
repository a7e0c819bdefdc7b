/*
 * Names the three kinds of UI data: event log, debrief viewer and participants.
 */
namespace BelreNix.Messages
{
    public enum UIDataType
    {
        EventLog,
        DebriefViewer,
        Participants,
    }
}
