using System;

namespace BelreNix.Model
{
    /// <summary>
    /// Typed helper class to handle webservice results and pass information to ViewModels
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class DramevanServiceResult<T>
    {
        /// <summary>
        /// Result holds default(T) until set, and ChangeDate holds DateTime.MinValue. ResponseCode
        /// and ResponseMessage describe the call.
        /// </summary>
        public T Result { get; set; }
        public int ResponseCode { get; set; }
        public string ResponseMessage { get; set; }
        public DateTime ChangeDate{ get; set; }
    }

    /// <summary>
    /// Non typed helper class
    /// </summary>
    public class DramevanServiceResult
    {
        public int ResponseCode { get; set; }
        public string ResponseMessage { get; set; }
        public DateTime ChangeDate { get; set; }
    }
}
