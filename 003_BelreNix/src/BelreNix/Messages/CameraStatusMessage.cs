/*
 * Carries a camera state, plus the Callback action inherited from MessageBase.
 */
using BelreNix.Model;

namespace BelreNix.Messages
{
    public class CameraStatusMessage : MessageBase
    {
        public CameraStates Status { get; set; }
    }
}
