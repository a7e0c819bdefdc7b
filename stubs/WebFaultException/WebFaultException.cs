// Stand-in for System.ServiceModel.Web.WebFaultException / WebFaultException<T> of .NET's System.ServiceModel.Web (not in
// Mono's): a fault that carries the HTTP status of the answer (and its detail). The server's ErrorHandler writes them out.
using System.Net;

namespace System.ServiceModel.Web
{
    [Serializable]
    public class WebFaultException : FaultException
    {
        public WebFaultException(HttpStatusCode statusCode)
            : base(statusCode.ToString())
        {
            StatusCode = statusCode;
        }

        public HttpStatusCode StatusCode { get; private set; }
    }

    [Serializable]
    public class WebFaultException<T> : FaultException<T>
    {
        public WebFaultException(T detail, HttpStatusCode statusCode)
            : base(detail, statusCode.ToString())
        {
            StatusCode = statusCode;
        }

        public HttpStatusCode StatusCode { get; private set; }
    }
}
