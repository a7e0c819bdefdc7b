/*
 * Two values, Compression and Marker; Compression is the zero default.
 */
namespace PrivoVio.Model
{
    public enum CompressionType
    {
        Compression,
        Marker
    }
}
