// Joined from 003_BelreNix (BelreNix/Zalrevel/Feed/IVideoMapper.cs), the WPF port of this viewer, under the namespace this code names.
namespace PrivoVio.Feed
{
    public interface IVideoMapper
    {
        long MapTimeExcludePauses(long timelineTime, long modifier);
        long MapTimeIncludePauses(long time);
        long FastforwardSeconds(long time);
    }
}
