using System;
using System.Net;
using System.Runtime.Serialization.Json;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using Dramevan.Web.Helpers;
using Dramevan.Web.JsonModel;

namespace Dramevan.Web.Service
{
    /// <summary>
    /// Turns the exceptions of the REST services into JSON faults: a WebFaultException&lt;WebFaultExceptionMessage&gt; keeps its
    /// message and status; any other exception is logged and answered as ExceptionMessage with status 500.
    /// </summary>
    public class ErrorHandler : IErrorHandler
    {
        public bool HandleError(Exception error)
        {
            if (!(error is WebFaultException<WebFaultExceptionMessage>))
                LoggerManager.LogException(error);
            return true;
        }

        /// <summary>The fault's detail and HTTP status for an exception.</summary>
        public static WebFaultExceptionMessage Detail(Exception error, out HttpStatusCode status)
        {
            var webFault = error as WebFaultException<WebFaultExceptionMessage>;
            status = webFault != null ? webFault.StatusCode : HttpStatusCode.InternalServerError;
            return webFault != null ? webFault.Detail : new WebFaultExceptionMessage { Id = WebFaultExceptions.ExceptionMessage, Message = error.Message };
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            HttpStatusCode status;
            var detail = Detail(error, out status);

            fault = Message.CreateMessage(version, "", detail, new DataContractJsonSerializer(typeof(WebFaultExceptionMessage)));
            fault.Properties.Add(WebBodyFormatMessageProperty.Name, new WebBodyFormatMessageProperty(WebContentFormat.Json));
            var response = new HttpResponseMessageProperty { StatusCode = status };
            response.Headers[HttpResponseHeader.ContentType] = "application/json";
            fault.Properties.Add(HttpResponseMessageProperty.Name, response);
        }
    }
}
