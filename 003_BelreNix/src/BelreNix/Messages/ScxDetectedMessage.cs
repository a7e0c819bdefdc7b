/*
 * Carries one detection flag. It does not derive from MessageBase, so it has no Callback.
 */
namespace BelreNix.Messages
{
    public class ScxDetectedMessage
    {
        public bool ScxDetected { get; set; }
    }
}
