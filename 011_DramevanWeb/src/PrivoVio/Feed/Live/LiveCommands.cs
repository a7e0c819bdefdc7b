/*
 * Byte command codes for live feed messages: media open, sample reports, errors, video reset, and
 * a no-op at 255.
 */
namespace PrivoVio.Feed.Live {
  public enum LiveCommands : byte {
    Unknown     = 0,
    ReportOpenMediaCompleted = 1,
    ReportVideoSample = 2,
    ReportAudioSample = 3,
    ReportScriptSample = 4,
    ReportErrorMessage = 5,
    ReportResetVideoSource = 6,
    ReportNoop  = 255
  }
}
