using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace Web.Tests
{
    /// <summary>
    /// The server's site (011_DramevanWeb, with its Web.config, Global.asax and views) in an ASP.NET application domain
    /// of this process, as fastcgi-mono-server4 runs it: requests go through MvcApplication, its routes and MVC.
    /// </summary>
    public class SiteHost : MarshalByRefObject
    {
        private static SiteHost _site;

        /// <summary>The site, started once for all tests.</summary>
        public static SiteHost Site
        {
            get
            {
                if (_site == null)
                {
                    // a copy of 011_DramevanWeb in a folder of its own (its database, its files), the bin being this
                    // test's output, where the host class loads from like the site's own assemblies
                    var root = Path.Combine(Path.GetTempPath(), "dramevan-web-" + Guid.NewGuid().ToString("N"));
                    var site = Path.Combine(root, "site");
                    var source = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../011_DramevanWeb/"));
                    foreach (var folder in new[] { "Views", "Scripts", "Content" })
                        foreach (var file in Directory.GetFiles(Path.Combine(source, folder), "*", SearchOption.AllDirectories))
                        {
                            var target = Path.Combine(site, file.Substring(source.Length));
                            Directory.CreateDirectory(Path.GetDirectoryName(target));
                            File.Copy(file, target);
                        }
                    Directory.CreateDirectory(Path.Combine(site, "bin"));
                    Directory.CreateDirectory(Path.Combine(site, "App_Data"));
                    File.Copy(Path.Combine(source, "Global.asax"), Path.Combine(site, "Global.asax"));
                    File.WriteAllText(Path.Combine(site, "Web.config"), File.ReadAllText(Path.Combine(source, "Web.config"))
                        .Replace("/usr/share/TelbeTra/SimViewServer/Simulations", Path.Combine(root, "Simulations")));
                    foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                        if (file.EndsWith(".dll") || file.EndsWith(".so"))
                            File.Copy(file, Path.Combine(site, "bin", Path.GetFileName(file)));
                    _site = (SiteHost)ApplicationHost.CreateApplicationHost(typeof(SiteHost), "/", site + "/");
                    AppDomain.CurrentDomain.DomainUnload += (sender, e) => { try { Directory.Delete(root, true); } catch (IOException) { } };
                }
                return _site;
            }
        }

        public override object InitializeLifetimeService() { return null; }

        public SiteResponse Get(string page, string query = "")
        {
            var body = new StringWriter();
            var request = new Request(page, query, body);
            HttpRuntime.ProcessRequest(request);
            // the runtime answers on its own threads: wait for the end of the request. Mono's runtime now and then
            // leaves a request in its queue until another one comes, as one always does on a live server: send one.
            if (!request.Done.WaitOne(TimeSpan.FromSeconds(10)))
                HttpRuntime.ProcessRequest(new Request("Content/Site.css", "", new StringWriter()));
            if (!request.Done.WaitOne(TimeSpan.FromMinutes(2))) throw new TimeoutException(page);
            return new SiteResponse { Status = request.Status, Headers = request.Headers, Body = body.ToString() };
        }

        private class Request : SimpleWorkerRequest
        {
            public int Status;
            public readonly System.Threading.ManualResetEvent Done = new System.Threading.ManualResetEvent(false);
            public readonly Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            public Request(string page, string query, TextWriter output) : base(page, query, output) { }

            public override void SendStatus(int statusCode, string statusDescription) { Status = statusCode; }
            public override void SendKnownResponseHeader(int index, string value) { Headers[GetKnownResponseHeaderName(index)] = value; }
            public override void SendUnknownResponseHeader(string name, string value) { Headers[name] = value; }
            public override void EndOfRequest() { base.EndOfRequest(); Done.Set(); }
        }
    }

    [Serializable]
    public class SiteResponse
    {
        public int Status;
        public Dictionary<string, string> Headers;
        public string Body;
    }
}
