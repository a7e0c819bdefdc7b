/*
 * Three quality levels numbered 0 to 2; Low, at 0, is the default.
 */
namespace Dramevan.Poco.Enum
{
    public enum VideoQuality
    {
        Low,
        Medium,
        High
    }
}
