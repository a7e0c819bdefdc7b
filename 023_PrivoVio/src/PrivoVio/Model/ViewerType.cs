/*
 * Two viewer kinds; Debrief is zero and so the default.
 */
namespace PrivoVio.Model
{
    public enum ViewerType
    {
        Debrief,
        Viewer
    }
}
