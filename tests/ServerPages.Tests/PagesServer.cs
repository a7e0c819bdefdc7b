using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.Hosting;

namespace ServerPages.Tests
{
    /// <summary>
    /// The server's site in an ASP.NET application domain of this process, as fastcgi-mono-server4 runs it: 011_DramevanWeb's
    /// Web.config, Global.asax and Views over the test's assemblies, with an empty App_Data and its own folder of
    /// simulations. Requests go through HttpRuntime, MvcApplication's routes and MVC, with the cookies of a browser.
    /// </summary>
    public class PagesServer : MarshalByRefObject
    {
        private static PagesServer _server;

        public static string Root { get; private set; }

        public static string Simulations
        {
            get { return Path.Combine(Root, "Simulations"); }
        }

        public static string Logs
        {
            get { return Path.Combine(Root, "Logs"); }
        }

        public static string Site
        {
            get { return Path.Combine(Root, "site"); }
        }

        public static PagesServer Server
        {
            get
            {
                if (_server == null)
                {
                    Root = Path.Combine(Path.GetTempPath(), "dramevan-pages-" + Guid.NewGuid().ToString("N"));
                    var source = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../011_DramevanWeb/"));
                    Directory.CreateDirectory(Path.Combine(Site, "bin"));
                    Directory.CreateDirectory(Path.Combine(Site, "App_Data"));
                    Directory.CreateDirectory(Simulations);
                    Directory.CreateDirectory(Logs);
                    // the native stand-ins load from bin/ itself, not from ASP.NET's shadow copies
                    File.WriteAllText(Path.Combine(Site, "Web.config"), File.ReadAllText(Path.Combine(source, "Web.config"))
                        .Replace("/usr/share/TelbeTra/SimViewServer/Simulations", Simulations)
                        .Replace("<appSettings>", "<appSettings>\n    <add key=\"LogFilePath\" value=\"" + Logs + "\" />")
                        .Replace("<system.web>", "<system.web>\n    <hostingEnvironment shadowCopyBinAssemblies=\"false\" />"));
                    File.Copy(Path.Combine(source, "Global.asax"), Path.Combine(Site, "Global.asax"));
                    foreach (var folder in new[] { "Views", "Content" })
                        foreach (var file in Directory.GetFiles(Path.Combine(source, folder), "*", SearchOption.AllDirectories))
                        {
                            var target = Path.Combine(Site, file.Substring(source.Length));
                            Directory.CreateDirectory(Path.GetDirectoryName(target));
                            File.Copy(file, target);
                        }
                    foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                        if (file.EndsWith(".dll") || file.EndsWith(".exe") || file.EndsWith(".so") || file.EndsWith(".dll.config"))
                            File.Copy(file, Path.Combine(Site, "bin", Path.GetFileName(file)), true);
                    _server = (PagesServer)ApplicationHost.CreateApplicationHost(typeof(PagesServer), "/", Site);
                    // the first request starts the site (MvcApplication: Bootstrapper, routes), then the database is made
                    _server.Request("GET", "License/ReInstall", null);
                    _server.Run("Database");
                }
                return _server;
            }
        }

        public override object InitializeLifetimeService() { return null; }

        /// <summary>Runs a static method of Jobs inside the site's domain.</summary>
        public object Run(string job, params object[] arguments)
        {
            try
            {
                return typeof(Jobs).GetMethod(job).Invoke(null, arguments);
            }
            catch (TargetInvocationException e)
            {
                throw new Exception(e.InnerException.ToString());
            }
        }

        /// <summary>One request through the site, sending the browser's cookies and keeping those the answer sets.</summary>
        public Response Request(string method, string page, Browser browser, string query = "", byte[] body = null, string contentType = null, string host = "127.0.0.1")
        {
            var request = new WorkerRequest(method, page, query, body, contentType, browser, host);
            HttpRuntime.ProcessRequest(request);
            request.Done.WaitOne(TimeSpan.FromSeconds(120));
            return new Response { Status = request.Status, Headers = request.Headers, Body = request.Output.ToArray() };
        }

        /// <summary>A form post (application/x-www-form-urlencoded).</summary>
        public Response Post(string page, Browser browser, string form, string query = "")
        {
            return Request("POST", page, browser, query, Encoding.UTF8.GetBytes(form), "application/x-www-form-urlencoded");
        }

        public Response Get(string page, Browser browser, string query = "")
        {
            return Request("GET", page, browser, query);
        }

        private class WorkerRequest : SimpleWorkerRequest
        {
            private readonly string _method;
            private readonly byte[] _body;
            private readonly string _contentType;
            private readonly Browser _browser;
            private readonly string _host;
            public readonly MemoryStream Output = new MemoryStream();
            public readonly Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public readonly System.Threading.ManualResetEvent Done = new System.Threading.ManualResetEvent(false);
            public int Status;

            public WorkerRequest(string method, string page, string query, byte[] body, string contentType, Browser browser, string host)
                : base(page, query, new StringWriter())
            {
                _host = host;
                _method = method;
                _body = body ?? new byte[0];
                _contentType = contentType;
                _browser = browser;
            }

            public override string GetHttpVerbName() { return _method; }
            // the whole path is the file path, as under fastcgi-mono-server4 (SimpleWorkerRequest splits off a path info)
            public override string GetFilePath() { return GetUriPath(); }
            public override string GetPathInfo() { return ""; }
            public override string GetServerName() { return _host; }
            public override void SendStatus(int statusCode, string statusDescription) { Status = statusCode; }
            public override void SendKnownResponseHeader(int index, string value)
            {
                if (index == HeaderSetCookie && _browser != null)
                    _browser.SetCookie(value);
                Headers[GetKnownResponseHeaderName(index)] = value;
            }
            public override void SendUnknownResponseHeader(string name, string value)
            {
                if (string.Equals(name, "Set-Cookie", StringComparison.OrdinalIgnoreCase) && _browser != null)
                    _browser.SetCookie(value);
                Headers[name] = value;
            }
            public override string GetKnownRequestHeader(int index)
            {
                if (index == HeaderContentLength)
                    return _body.Length.ToString();
                if (index == HeaderContentType)
                    return _contentType;
                if (index == HeaderHost)
                    return _host;
                if (index == HeaderCookie && _browser != null)
                    return _browser.CookieHeader;
                return base.GetKnownRequestHeader(index);
            }
            public override byte[] GetPreloadedEntityBody() { return _body; }
            public override bool IsEntireEntityBodyIsPreloaded() { return true; }
            public override void SendResponseFromMemory(byte[] data, int length)
            {
                lock (Output)
                    Output.Write(data, 0, length);
            }
            public override void SendResponseFromFile(string filename, long offset, long length)
            {
                using (var file = File.OpenRead(filename))
                {
                    file.Seek(offset, SeekOrigin.Begin);
                    var data = new byte[length < 0 ? file.Length - offset : length];
                    int read = 0;
                    while (read < data.Length)
                        read += file.Read(data, read, data.Length - read);
                    SendResponseFromMemory(data, data.Length);
                }
            }
            public override void EndOfRequest() { Done.Set(); }
        }
    }

    /// <summary>The cookies of one browser.</summary>
    public class Browser : MarshalByRefObject
    {
        private readonly Dictionary<string, string> _cookies = new Dictionary<string, string>();

        public override object InitializeLifetimeService() { return null; }

        public void SetCookie(string header)
        {
            var pair = header.Split(';')[0];
            int equals = pair.IndexOf('=');
            string name = pair.Substring(0, equals).Trim(), value = pair.Substring(equals + 1);
            if (value == "" || header.IndexOf("expires=", StringComparison.OrdinalIgnoreCase) >= 0 && header.Contains("1999"))
                _cookies.Remove(name);
            else
                _cookies[name] = value;
        }

        public bool Has(string name)
        {
            return _cookies.ContainsKey(name);
        }

        public string CookieHeader
        {
            get { return string.Join("; ", new List<string>(_cookies.Keys).ConvertAll(k => k + "=" + _cookies[k])); }
        }
    }

    [Serializable]
    public class Response
    {
        public int Status;
        public Dictionary<string, string> Headers;
        public byte[] Body;

        public string Text
        {
            get { return Encoding.UTF8.GetString(Body); }
        }
    }
}
