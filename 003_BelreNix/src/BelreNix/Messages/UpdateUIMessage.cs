/*
 * Carries one UIDataType value, plus the Callback inherited from MessageBase.
 */
using BelreNix.Model;

namespace BelreNix.Messages
{
    public class UpdateUIMessage : MessageBase
    {
        public UIDataType UIDataTypes { get; set; }
    }
}
