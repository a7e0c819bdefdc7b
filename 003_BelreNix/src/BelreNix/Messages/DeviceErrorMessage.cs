/*
 * Pairs an integer device id with an error message text.
 */
namespace BelreNix.Messages
{
    public class DeviceErrorMessage : MessageBase
    {
        public int DeviceId { get; set; }
        public string Message { get; set; }
    }
}
