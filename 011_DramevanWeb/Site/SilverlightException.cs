using System;

namespace Dramevan.Web.Utilities
{
    /// <summary>An error that the Silverlight client reported to the server (ExceptionController.LogSilverlightError).</summary>
    public class SilverlightException : Exception
    {
        public SilverlightException(string message) : base(message)
        {
        }
    }
}
