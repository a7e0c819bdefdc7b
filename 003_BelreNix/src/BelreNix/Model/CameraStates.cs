/*
 * Lists camera states; Ready is explicitly zero, so it is the type's default value.
 */
namespace BelreNix.Model
{
    public enum CameraStates
    {
        Ready = 0,
        Recording,
        Paused
    }
}
