// Stand-in for the Hammock REST client (not served): RestClient sends a RestRequest with HttpWebRequest on a worker
// thread and hands the RestResponse (status, headers, body) to the callback; the serializer reads the body as
// DataContract JSON.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using Hammock.Web;

namespace Hammock.Web
{
    public enum WebMethod
    {
        Get,
        Post,
        Put,
        Delete
    }
}

namespace Hammock
{
    public delegate void RestCallback(RestRequest request, RestResponse response, object userState);

    public class RestRequest
    {
        private readonly Dictionary<string, string> headers = new Dictionary<string, string>();

        public WebMethod? Method { get; set; }

        public string Path { get; set; }

        public object UserState { get; set; }

        public byte[] PostContent { get; private set; }

        public IDictionary<string, string> Headers
        {
            get { return headers; }
        }

        public void AddHeader(string name, string value)
        {
            headers[name] = value;
        }

        public void AddPostContent(byte[] content)
        {
            PostContent = content;
        }
    }

    public class RestResponse
    {
        public HttpStatusCode StatusCode { get; set; }
        public string StatusDescription { get; set; }
        public string ContentType { get; set; }
        public byte[] ContentBytes { get; set; }
        public Exception InnerException { get; set; }

        public string Content
        {
            get { return ContentBytes == null ? string.Empty : System.Text.Encoding.UTF8.GetString(ContentBytes); }
        }

        public Stream ContentStream
        {
            get { return new MemoryStream(ContentBytes ?? new byte[0]); }
        }
    }

    public class RestClient
    {
        public string Authority { get; set; }

        public CookieContainer CookieContainer { get; set; }

        public IAsyncResult BeginRequest(RestRequest request)
        {
            return BeginRequest(request, null);
        }

        public IAsyncResult BeginRequest(RestRequest request, RestCallback callback)
        {
            return Task.Run(() =>
            {
                var response = Send(request);
                if (callback != null)
                    callback(request, response, request.UserState);
            });
        }

        private RestResponse Send(RestRequest request)
        {
            var url = string.IsNullOrEmpty(Authority) ? request.Path : Authority.TrimEnd('/') + "/" + request.Path.TrimStart('/');
            var web = (HttpWebRequest)WebRequest.Create(url);
            web.Method = (request.Method ?? WebMethod.Get).ToString().ToUpperInvariant();
            if (CookieContainer != null)
                web.CookieContainer = CookieContainer;
            foreach (var header in request.Headers)
            {
                if (string.Equals(header.Key, "Accept", StringComparison.OrdinalIgnoreCase))
                    web.Accept = header.Value;
                else if (string.Equals(header.Key, "Content-type", StringComparison.OrdinalIgnoreCase))
                    web.ContentType = header.Value;
                else
                    web.Headers[header.Key] = header.Value;
            }
            try
            {
                if (web.Method != "GET")
                {
                    var body = request.PostContent ?? new byte[0];
                    web.ContentLength = body.Length;
                    using (var stream = web.GetRequestStream())
                        stream.Write(body, 0, body.Length);
                }
                using (var response = (HttpWebResponse)web.GetResponse())
                    return Read(response, null);
            }
            catch (WebException e)
            {
                var response = e.Response as HttpWebResponse;
                if (response != null)
                    using (response)
                        return Read(response, e);
                return new RestResponse { StatusCode = 0, StatusDescription = e.Message, ContentType = string.Empty, InnerException = e };
            }
        }

        private static RestResponse Read(HttpWebResponse response, Exception error)
        {
            var body = new MemoryStream();
            using (var stream = response.GetResponseStream())
                stream.CopyTo(body);
            return new RestResponse
            {
                StatusCode = response.StatusCode,
                StatusDescription = response.StatusDescription,
                ContentType = response.ContentType ?? string.Empty,
                ContentBytes = body.ToArray(),
                InnerException = error
            };
        }
    }
}

namespace Hammock.Serialization
{
    public class HammockDataContractJsonSerializer
    {
        public T Deserialize<T>(RestResponse response)
        {
            var serializer = new DataContractJsonSerializer(typeof(T));
            using (var stream = response.ContentStream)
                return (T)serializer.ReadObject(stream);
        }
    }
}
