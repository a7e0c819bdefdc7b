/*
 * Envelope for a service reply with a response code, message and change date; the generic form
 * adds a typed Result payload and the plain form carries none.
 */
using System;

namespace  PrivoVio.Model
{
    public class DramevanServiceResult<T>
    {
        public T Result { get; set; }
        public int ResponseCode { get; set; }
        public string ResponseMessage { get; set; }
        public DateTime ChangeDate { get; set; }
    }
    public class DramevanServiceResult
    {
        public int ResponseCode { get; set; }
        public string ResponseMessage { get; set; }
        public DateTime ChangeDate { get; set; }
    }
}
