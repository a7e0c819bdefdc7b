/*
 * Two media kinds; Video is zero and so the default.
 */
namespace PrivoVio.Model
{
    public enum MediaType
    {
        Video,
        Audio
    }
}
