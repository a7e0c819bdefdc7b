using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.Hosting;

namespace Recording.Tests
{
    /// <summary>
    /// The server's site in an ASP.NET application domain of this process, as fastcgi-mono-server4 runs it: a copy of
    /// 011_DramevanWeb's Web.config and Global.asax over the test's assemblies, with an empty App_Data and
    /// its own folder of simulations, with the feeds' .ashx files. Jobs run inside the domain (Run), requests go through HttpRuntime (Request) or
    /// straight to a service handler (Handle).
    /// </summary>
    public class RecordingServer : MarshalByRefObject
    {
        private static RecordingServer _server;

        public static string Root { get; private set; }

        public static string Simulations
        {
            get { return Path.Combine(Root, "Simulations"); }
        }

        public static RecordingServer Server
        {
            get
            {
                if (_server == null)
                {
                    Root = Path.Combine(Path.GetTempPath(), "dramevan-recording-" + Guid.NewGuid().ToString("N"));
                    var site = Path.Combine(Root, "site");
                    var source = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../011_DramevanWeb/"));
                    Directory.CreateDirectory(Path.Combine(site, "bin"));
                    Directory.CreateDirectory(Path.Combine(site, "App_Data"));
                    Directory.CreateDirectory(Simulations);
                    var config = File.ReadAllText(Path.Combine(source, "Web.config"))
                        .Replace("/usr/share/TelbeTra/SimViewServer/Simulations", Simulations)
                        // the native stand-ins (dramevanKeyFrames) load from bin/ itself, not from ASP.NET's shadow copies
                        .Replace("<system.web>", "<system.web>\n    <hostingEnvironment shadowCopyBinAssemblies=\"false\" />");
                    File.WriteAllText(Path.Combine(site, "Web.config"), config);
                    foreach (var file in new[] { "Global.asax", "DramevanWebService.svc", "Feed/LiveSource.ashx", "Feed/Playback/PlaybackSource.ashx" })
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(site, file)));
                        File.Copy(Path.Combine(source, file), Path.Combine(site, file));
                    }
                    foreach (var dll in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll").Concat(Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.so")))
                        File.Copy(dll, Path.Combine(site, "bin", Path.GetFileName(dll)), true);
                    _server = (RecordingServer)ApplicationHost.CreateApplicationHost(typeof(RecordingServer), "/", site + "/");
                    var root = Root;
                    AppDomain.CurrentDomain.DomainUnload += (sender, e) => { try { Directory.Delete(root, true); } catch (IOException) { } };
                    // the first request starts the site (MvcApplication: Bootstrapper, routes)
                    _server.Request("GET", "License/ReInstall", "", null, 0);
                }
                return _server;
            }
        }

        public override object InitializeLifetimeService() { return null; }

        /// <summary>Runs a static method of Jobs inside the site's domain, in a request of its own.</summary>
        public object Run(string job, params object[] arguments)
        {
            // as in a call of the REST service, which runs with ASP.NET compatibility: in a request of the site
            HttpContext.Current = new HttpContext(new WorkerRequest("POST", "DramevanWebService.svc", "", null, 0));
            try
            {
                return typeof(Jobs).GetMethod(job).Invoke(null, arguments);
            }
            catch (TargetInvocationException e)
            {
                throw new Exception(e.InnerException.ToString());
            }
            finally
            {
                HttpContext.Current = null;
            }
        }

        /// <summary>
        /// One request through the site; the response's body as bytes. With maxBytes &gt; 0 the client goes away once it has
        /// received that much (a live feed never ends by itself).
        /// </summary>
        public Response Request(string method, string page, string query, byte[] body, int maxBytes)
        {
            var request = new WorkerRequest(method, page, query, body, maxBytes);
            HttpRuntime.ProcessRequest(request);
            request.Done.WaitOne(TimeSpan.FromSeconds(60));
            return new Response { Status = request.Status, Body = request.Output.ToArray() };
        }

        /// <summary>A request handed to one of the site's service handlers (the class Web.config names) in a context of its own.</summary>
        public Response Handle(string handlerType, string page, string query, int maxBytes, string method = "GET", string rawUrl = null, byte[] body = null)
        {
            var request = new WorkerRequest(method, page, query, body, maxBytes) { RawUrl = rawUrl };
            var context = new HttpContext(request);
            HttpContext.Current = context;
            try
            {
                var handler = (IHttpHandler)Activator.CreateInstance(typeof(Dramevan.Web.Bootstrapper).Assembly.GetType(handlerType, true));
                handler.ProcessRequest(context);
                context.Response.Flush();
            }
            finally
            {
                HttpContext.Current = null;
            }
            return new Response { Status = context.Response.StatusCode, Body = request.Output.ToArray() };
        }

        private class WorkerRequest : SimpleWorkerRequest
        {
            private readonly string _method;
            private readonly byte[] _body;
            private readonly int _maxBytes;
            public readonly MemoryStream Output = new MemoryStream();
            public readonly System.Threading.ManualResetEvent Done = new System.Threading.ManualResetEvent(false);
            public int Status;

            public WorkerRequest(string method, string page, string query, byte[] body, int maxBytes)
                : base(page, query, new StringWriter())
            {
                _method = method;
                _body = body ?? new byte[0];
                _maxBytes = maxBytes;
                _path = "/" + page;
            }

            public string RawUrl;
            // the page's path (Mono's SimpleWorkerRequest makes all after a page's first folder its path info)
            private readonly string _path;

            public override string GetHttpVerbName() { return _method; }
            public override string GetRawUrl() { return RawUrl ?? _path + "?" + GetQueryString(); }
            public override string GetUriPath() { return _path; }
            public override string GetFilePath() { return _path; }
            public override string GetPathInfo() { return ""; }
            public override string GetFilePathTranslated() { return Path.Combine(GetAppPathTranslated(), _path.Substring(1)); }
            public override void SendStatus(int statusCode, string statusDescription) { Status = statusCode; }
            public override string GetKnownRequestHeader(int index)
            {
                if (index == HeaderContentLength)
                    return _body.Length.ToString();
                if (index == HeaderContentType)
                    return _body.Length > 0 ? "application/octet-stream" : null;
                return base.GetKnownRequestHeader(index);
            }
            public override byte[] GetPreloadedEntityBody() { return _body; }
            public override bool IsEntireEntityBodyIsPreloaded() { return true; }
            public override void SendResponseFromMemory(byte[] data, int length)
            {
                lock (Output)
                    Output.Write(data, 0, length);
            }
            public override bool IsClientConnected()
            {
                lock (Output)
                    return _maxBytes <= 0 || Output.Length < _maxBytes;
            }
            public override void EndOfRequest() { Done.Set(); }
        }
    }

    [Serializable]
    public class Response
    {
        public int Status;
        public byte[] Body;

        /// <summary>The feed's messages: command byte, 4-byte little-endian length, payload.</summary>
        public List<KeyValuePair<byte, byte[]>> Messages()
        {
            var messages = new List<KeyValuePair<byte, byte[]>>();
            var at = 0;
            while (at + 5 <= Body.Length)
            {
                var length = BitConverter.ToInt32(Body, at + 1);
                if (at + 5 + length > Body.Length)
                    break;
                var payload = new byte[length];
                Buffer.BlockCopy(Body, at + 5, payload, 0, length);
                messages.Add(new KeyValuePair<byte, byte[]>(Body[at], payload));
                at += 5 + length;
            }
            return messages;
        }

        public string Text
        {
            get { return Encoding.UTF8.GetString(Body); }
        }
    }
}
