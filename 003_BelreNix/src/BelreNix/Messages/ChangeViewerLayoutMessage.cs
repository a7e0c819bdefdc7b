/*
 * Carries a Layout value, plus the Callback action inherited from MessageBase.
 */
using BelreNix.Model;

namespace BelreNix.Messages
{
    public class ChangeViewerLayoutMessage : MessageBase
    {
        public Layout Layout { get; set; }
    }
}
