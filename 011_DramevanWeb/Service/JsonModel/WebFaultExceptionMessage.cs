// The server's side of the JSON contract; 003 holds the client's copy as BelreNix.JsonModel (WebFaultExceptionMessage.cs).
using System;

namespace Dramevan.Web.JsonModel
{
    [Serializable]
    public class WebFaultExceptionMessage
    {
        public Guid Id { set; get; }
        public string Message { set; get; }
        public string TextKey { get; set; }
    }
}
