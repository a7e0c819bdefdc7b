/*
 * Serializable fault payload carrying a Guid id, a message and a text key.
 */
using System;

namespace BelreNix.JsonModel
{
    [Serializable]
    public class WebFaultExceptionMessage
    {
        public Guid Id { set; get; }
        public string Message { set; get; }
        public string TextKey { get; set; }
    }
}
