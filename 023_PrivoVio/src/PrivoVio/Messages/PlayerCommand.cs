// Joined from 003_BelreNix (BelreNix/Zalrevel/Messages/PlayerCommand.cs), the WPF port of this viewer, under the namespace this code names.
namespace PrivoVio.Messages
{
    public enum PlayerCommand
    {
        Play,
        Stop,
        Pause,
        Seek
    }
}
