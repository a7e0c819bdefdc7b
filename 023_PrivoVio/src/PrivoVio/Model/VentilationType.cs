/*
 * Two values, Ventilation and Marker; Ventilation is the zero default.
 */
namespace PrivoVio.Model
{
    public enum VentilationType
    {
        Ventilation,
        Marker
    }
}
