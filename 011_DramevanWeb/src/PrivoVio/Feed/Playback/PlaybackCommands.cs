/*
 * Byte command codes for playback feed messages: index pages, data pages and end markers.
 */
namespace PrivoVio.Feed.Playback {
  public enum PlaybackCommands : byte {
    Unknown     = 0,
    ReportIndexPage = 1,
    ReportDataPage = 2,
    ReportEndOfStream = 3,
    ReportNoMoreData = 4
  }
}
