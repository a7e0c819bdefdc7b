/*
 * Two edit modes, New and Edit; New is the zero default.
 */
namespace PrivoVio.ViewModels
{
    public enum ScoreCardItemEditMode
    {
        New,
        Edit
    }
}
