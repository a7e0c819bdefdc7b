/*
 * Tells whether a log item is being created or an existing one edited.
 */
namespace BelreNix.ViewModels
{
    public enum LogItemEditMode
    {
        New,
        Edit
    }
}
