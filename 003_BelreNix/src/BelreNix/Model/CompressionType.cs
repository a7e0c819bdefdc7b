/*
 * Two values; Compression is explicitly zero, so it is the default value.
 */
namespace BelreNix.Model
{
    public enum CompressionType
    {
        Compression = 0,
        Marker
    }
}
