using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.Hosting;

namespace Simulations.Tests
{
    /// <summary>
    /// The server's site in an ASP.NET application domain of this process, as fastcgi-mono-server4 runs it: 011_DramevanWeb's
    /// Web.config, Global.asax, Views and Content over the test's assemblies, with an empty App_Data and its own folder of
    /// simulations. Jobs run inside the domain (Run), requests go through HttpRuntime, MvcApplication's routes and MVC (Request).
    /// </summary>
    public class SimulationsServer : MarshalByRefObject
    {
        private static SimulationsServer _server;

        public static string Root { get; private set; }

        public static string Simulations
        {
            get { return Path.Combine(Root, "Simulations"); }
        }

        public static string Site
        {
            get { return Path.Combine(Root, "site"); }
        }

        public static SimulationsServer Server
        {
            get
            {
                if (_server == null)
                {
                    Root = Path.Combine(Path.GetTempPath(), "dramevan-simulations-" + Guid.NewGuid().ToString("N"));
                    var root = Root;
                    AppDomain.CurrentDomain.DomainUnload += (sender, e) => { try { Directory.Delete(root, true); } catch (IOException) { } };
                    var source = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../011_DramevanWeb/"));
                    Directory.CreateDirectory(Path.Combine(Site, "bin"));
                    Directory.CreateDirectory(Path.Combine(Site, "App_Data"));
                    Directory.CreateDirectory(Simulations);
                    File.WriteAllText(Path.Combine(Site, "Web.config"), File.ReadAllText(Path.Combine(source, "Web.config"))
                        .Replace("/usr/share/TelbeTra/SimViewServer/Simulations", Simulations));
                    File.Copy(Path.Combine(source, "Global.asax"), Path.Combine(Site, "Global.asax"));
                    foreach (var folder in new[] { "Views", "Content" })
                        foreach (var file in Directory.GetFiles(Path.Combine(source, folder), "*", SearchOption.AllDirectories))
                        {
                            var target = Path.Combine(Site, file.Substring(source.Length));
                            Directory.CreateDirectory(Path.GetDirectoryName(target));
                            File.Copy(file, target);
                        }
                    // the assemblies (ASP.NET references every .dll of bin/) and the native stand-ins
                    foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                        if (file.EndsWith(".so") || file.EndsWith(".dll") && IsAssembly(file))
                            File.Copy(file, Path.Combine(Site, "bin", Path.GetFileName(file)), true);
                    // ASP.NET runs shadow copies of bin/: the server's DllImports find the native stand-ins there through a map
                    var map = "";
                    foreach (var library in new[] { "psapi", "dramevanKeyFrames" })
                        map += "<dllmap dll=\"" + library + ".dll\" target=\"" + Path.Combine(Site, "bin", "lib" + library + ".so") + "\" />";
                    File.WriteAllText(Path.Combine(Site, "bin", "Dramevan.Web.dll.config"), "<configuration>" + map + "</configuration>");
                    _server = (SimulationsServer)ApplicationHost.CreateApplicationHost(typeof(SimulationsServer), "/", Site);
                    // the first request starts the site (MvcApplication: Bootstrapper, routes)
                    _server.Request("GET", "License/ReInstall");
                }
                return _server;
            }
        }

        private static bool IsAssembly(string file)
        {
            try
            {
                AssemblyName.GetAssemblyName(file);
                return true;
            }
            catch (BadImageFormatException)
            {
                return false;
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

        /// <summary>One request through the site.</summary>
        public Response Request(string method, string page, string query = "", byte[] body = null, string contentType = null)
        {
            var request = new WorkerRequest(method, page, query, body, contentType);
            HttpRuntime.ProcessRequest(request);
            request.Done.WaitOne(TimeSpan.FromSeconds(120));
            return new Response { Status = request.Status, Headers = request.Headers, Body = request.Output.ToArray() };
        }

        /// <summary>A form post (application/x-www-form-urlencoded).</summary>
        public Response Post(string page, string form)
        {
            return Request("POST", page, "", Encoding.UTF8.GetBytes(form), "application/x-www-form-urlencoded");
        }

        private class WorkerRequest : SimpleWorkerRequest
        {
            private readonly string _method;
            private readonly byte[] _body;
            private readonly string _contentType;
            public readonly MemoryStream Output = new MemoryStream();
            public readonly Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public readonly System.Threading.ManualResetEvent Done = new System.Threading.ManualResetEvent(false);
            public int Status;

            public WorkerRequest(string method, string page, string query, byte[] body, string contentType)
                : base(page, query, new StringWriter())
            {
                _method = method;
                _body = body ?? new byte[0];
                _contentType = contentType;
            }

            public override string GetHttpVerbName() { return _method; }
            public override void SendStatus(int statusCode, string statusDescription) { Status = statusCode; }
            public override void SendKnownResponseHeader(int index, string value) { Headers[GetKnownResponseHeaderName(index)] = value; }
            public override void SendUnknownResponseHeader(string name, string value) { Headers[name] = value; }
            public override string GetKnownRequestHeader(int index)
            {
                if (index == HeaderContentLength)
                    return _body.Length.ToString();
                if (index == HeaderContentType)
                    return _contentType;
                if (index == HeaderHost)
                    return "127.0.0.1";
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
