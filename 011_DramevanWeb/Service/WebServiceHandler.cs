using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;

namespace Dramevan.Web.Service
{
    /// <summary>
    /// Serves a REST service of the site from its .svc file (Service="...") as WCF's webHttp endpoint with JSON answers
    /// does: the operation whose [WebGet]/[WebInvoke] verb and UriTemplate match the request is called on a new instance
    /// of the service, in the request (HttpContext.Current as with ASP.NET compatibility); a void operation answers 200 with
    /// no body, a Stream operation its bytes, others their JSON; exceptions answer as ErrorHandler's JSON faults. Mono's WCF
    /// cannot do it: it dies on an empty POST body, runs operations without the request's context and never asks an
    /// IErrorHandler for its fault.
    /// </summary>
    public class WebServiceHandler : IHttpHandler
    {
        private static readonly Uri Base = new Uri("http://service/");

        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            var request = context.Request;
            var response = context.Response;
            try
            {
                var serviceType = ServiceType(HostingEnvironment.MapPath(request.FilePath));
                var contract = serviceType.GetInterfaces().First(i => i.IsDefined(typeof(ServiceContractAttribute), false));
                // the operation's part of the address as the client wrote it: after the service's name (DramevanWebService/...,
                // which the site rewrites to the .svc file, or DramevanWebService.svc/...)
                var raw = request.RawUrl;
                var name = Path.GetFileNameWithoutExtension(request.FilePath);
                raw = raw.Substring(raw.IndexOf(name, StringComparison.OrdinalIgnoreCase) + name.Length);
                if (raw.StartsWith(".svc", StringComparison.OrdinalIgnoreCase))
                    raw = raw.Substring(4);
                var address = new Uri(Base, raw.TrimStart('/'));
                foreach (var operation in contract.GetMethods())
                {
                    var get = operation.GetCustomAttribute<WebGetAttribute>();
                    var invoke = operation.GetCustomAttribute<WebInvokeAttribute>();
                    if (get == null && invoke == null || !string.Equals(get != null ? "GET" : invoke.Method ?? "POST", request.HttpMethod, StringComparison.OrdinalIgnoreCase))
                        continue;
                    var match = new UriTemplate(get != null ? get.UriTemplate : invoke.UriTemplate).Match(Base, address);
                    if (match == null)
                        continue;
                    var arguments = operation.GetParameters().Select(p => p.ParameterType == typeof(Stream)
                        ? request.InputStream
                        : Argument(match.BoundVariables[p.Name], p)).ToArray();
                    object result;
                    try
                    {
                        result = operation.Invoke(Activator.CreateInstance(serviceType), arguments);
                    }
                    catch (TargetInvocationException e)
                    {
                        throw e.InnerException;
                    }
                    Answer(response, HttpStatusCode.OK, operation.ReturnType, result);
                    return;
                }
                response.StatusCode = (int)HttpStatusCode.NotFound;
            }
            catch (Exception e)
            {
                new ErrorHandler().HandleError(e);
                HttpStatusCode status;
                var detail = ErrorHandler.Detail(e, out status);
                Answer(response, status, detail.GetType(), detail);
            }
        }

        // the Service="..." of the .svc file
        private static Type ServiceType(string svcFile)
        {
            var name = Regex.Match(File.ReadAllText(svcFile), "Service=\"([^\"]+)\"").Groups[1].Value;
            return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name, false)).First(t => t != null);
        }

        private static object Argument(string text, ParameterInfo parameter)
        {
            var type = parameter.ParameterType;
            if (text == null)
                return parameter.HasDefaultValue ? parameter.DefaultValue : type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type == typeof(string))
                return text;
            if (type == typeof(Guid))
                return Guid.Parse(text);
            return Convert.ChangeType(text, type, System.Globalization.CultureInfo.InvariantCulture);
        }

        private static void Answer(HttpResponse response, HttpStatusCode status, Type type, object result)
        {
            response.StatusCode = (int)status;
            if (type == typeof(void))
                return;
            var stream = result as Stream;
            if (stream != null)
            {
                response.ContentType = "application/octet-stream";
                stream.CopyTo(response.OutputStream);
                return;
            }
            response.ContentType = "application/json; charset=utf-8";
            new DataContractJsonSerializer(type).WriteObject(response.OutputStream, result);
        }
    }
}
