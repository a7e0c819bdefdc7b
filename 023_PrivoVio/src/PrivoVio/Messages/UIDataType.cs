// Joined from 003_BelreNix (BelreNix/Zalrevel/Messages/UIDataType.cs), the WPF port of this viewer, under the namespace this code names.
namespace PrivoVio.Messages
{
    public enum UIDataType
    {
        EventLog,
        DebriefViewer,
        Participants,
        ScoreCard,
    }
}
