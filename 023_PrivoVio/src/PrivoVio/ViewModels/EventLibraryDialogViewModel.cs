/*
 * Two tabs, Events and Drugs; Events is the zero default.
 */
namespace PrivoVio.ViewModels
{
    public enum EventLibraryTab { Events, Drugs }
}
