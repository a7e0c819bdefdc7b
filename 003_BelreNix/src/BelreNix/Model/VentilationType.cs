/*
 * Two values; Ventilation is explicitly zero, so it is the default value.
 */
namespace BelreNix.Model
{
    public enum VentilationType
    {
        Ventilation = 0,
        Marker
    }
}
