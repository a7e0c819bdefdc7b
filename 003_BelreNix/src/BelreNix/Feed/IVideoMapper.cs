/*
 * Declares three time conversions from one long value to another, one of which also takes a
 * modifier.
 */
namespace BelreNix.Feed
{
    public interface IVideoMapper
    {
        long MapTimeExcludePauses(long timelineTime, long modifier);
        long MapTimeIncludePauses(long time);
        long FastforwardSeconds(long time);
    }
}
