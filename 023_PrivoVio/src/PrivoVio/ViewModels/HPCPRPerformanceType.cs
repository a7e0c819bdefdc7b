/*
 * Eight performance display kinds; FirstCompTime is zero, None is last at seven.
 */
namespace PrivoVio.ViewModels
{
    public enum HPCPRPerformanceType
    {
        FirstCompTime,
        CompInfoGraphic,
        VentInfoGraphic,
        CCFInfoGraphic,
        CCFInfoGraphicAndShockTimes,
        Submit,
        Text,
        None
    }
}
