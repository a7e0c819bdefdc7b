/*
 * Four camera states; Ready is zero and so the default.
 */
namespace PrivoVio.Model
{
    public enum CameraStates
    {
        Ready,
        Recording,
        Paused,
        Idle
    }
}
