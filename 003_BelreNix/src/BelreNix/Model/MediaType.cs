/*
 * Video or audio media; Video is zero and so the default value.
 */
namespace BelreNix.Model
{
    public enum MediaType
    {
        Video = 0,
        Audio
    }
}
