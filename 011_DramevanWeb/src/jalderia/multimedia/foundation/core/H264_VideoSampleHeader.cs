/*
 * Per-sample header fields, in declaration order: status, stream index, stream flags and a 64-bit
 * timestamp.
 */
namespace jalderia.multimedia.foundation.core
{
  internal struct tMFSampleHeader
  {
    public int hrStatus;
    public uint dwStreamIndex;
    public uint dwStreamFlags;
    public long llTimestamp;
  }
}
