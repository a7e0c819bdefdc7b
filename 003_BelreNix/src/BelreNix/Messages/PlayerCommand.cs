/*
 * Lists the four commands a player can receive: play, stop, pause and seek.
 */
namespace BelreNix.Messages
{
    public enum PlayerCommand
    {
        Play,
        Stop,
        Pause,
        Seek
    }
}
