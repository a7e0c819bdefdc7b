/*
 * Three log filter levels numbered from zero; Basic is the default value.
 */
namespace BelreNix.Model
{
    public enum LogFilterLevel
    {
        Basic = 0,
        Detailed,
        Original
    }
}
