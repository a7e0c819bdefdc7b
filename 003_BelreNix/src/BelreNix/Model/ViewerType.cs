/*
 * Debrief or plain viewer mode; the service layer takes it to store and fetch a selected layout.
 */
namespace BelreNix.Model
{
    public enum ViewerType
    {
        Debrief = 0,
        Viewer
    }
}
