/*
 * Names the two tabs of the event library, matching its event and drug lists.
 */
namespace BelreNix.ViewModels
{
    public enum EventLibraryTab
    {
        Events,
        Drugs
    }
}
