/*
 * Two bitrate modes; ConstantBitrate has value 0, so it is the default.
 */
namespace Dramevan.Poco.Enum
{
    public enum BitrateType
    {
        ConstantBitrate,
        VariableBitrate
    }
}
