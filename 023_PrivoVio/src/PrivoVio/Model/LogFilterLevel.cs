/*
 * Three log filter levels; Basic is zero and so the default.
 */
namespace PrivoVio.Model
{
    public enum LogFilterLevel
    {
        Basic,
        Detailed,
        Original
    }
}
