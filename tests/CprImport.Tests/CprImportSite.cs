using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.Routing;
using Dramevan.Web;
using Dramevan.Web.Controllers;
using Dramevan.Web.Helpers;
using Unity;

namespace CprImport.Tests
{
    /// <summary>
    /// The server's site as SimViewer ships it (IsSimViewer true) in an ASP.NET application domain of this process: a copy
    /// of 011_DramevanWeb's Web.config, Global.asax and views over the test's assemblies (CPRCardReader.dll among them in
    /// bin/), with an empty App_Data and its own folder of simulations.
    /// </summary>
    public class CprImportSite : MarshalByRefObject
    {
        private static CprImportSite _site;

        public static string Simulations { get; private set; }

        public static CprImportSite Site
        {
            get
            {
                if (_site == null)
                {
                    var root = Path.Combine(Path.GetTempPath(), "dramevan-cprimport-" + Guid.NewGuid().ToString("N"));
                    var site = Path.Combine(root, "www");
                    var source = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../011_DramevanWeb/"));
                    Simulations = Path.Combine(root, "Simulations");
                    Directory.CreateDirectory(Path.Combine(site, "bin"));
                    Directory.CreateDirectory(Path.Combine(site, "App_Data"));
                    Directory.CreateDirectory(Simulations);
                    File.WriteAllText(Path.Combine(site, "Web.config"), File.ReadAllText(Path.Combine(source, "Web.config"))
                        .Replace("/usr/share/TelbeTra/SimViewServer/Simulations", Simulations)
                        .Replace("<add key=\"IsSimViewer\" value=\"false\" />", "<add key=\"IsSimViewer\" value=\"true\" />")
                        // the native stand-ins (psapi) load from bin/ itself, not from ASP.NET's shadow copies
                        .Replace("<system.web>", "<system.web>\n    <hostingEnvironment shadowCopyBinAssemblies=\"false\" />"));
                    foreach (var file in new[] { "Global.asax", "DramevanWebService.svc" })
                        File.Copy(Path.Combine(source, file), Path.Combine(site, file));
                    foreach (var file in Directory.GetFiles(Path.Combine(source, "Views"), "*", SearchOption.AllDirectories))
                    {
                        var copy = Path.Combine(site, file.Substring(source.Length));
                        Directory.CreateDirectory(Path.GetDirectoryName(copy));
                        File.Copy(file, copy);
                    }
                    foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory).Where(f => f.EndsWith(".dll") || f.EndsWith(".so")))
                        File.Copy(file, Path.Combine(site, "bin", Path.GetFileName(file)), true);
                    AppDomain.CurrentDomain.DomainUnload += (s, e) => { try { Directory.Delete(root, true); } catch (IOException) { } };
                    _site = (CprImportSite)ApplicationHost.CreateApplicationHost(typeof(CprImportSite), "/", site + "/");
                    // the first request starts the site (MvcApplication: Bootstrapper, routes)
                    _site.Post("License/ReInstall", "");
                }
                return _site;
            }
        }

        public override object InitializeLifetimeService() { return null; }

        /// <summary>A form posted to a page of the site; the response's status and body.</summary>
        public string[] Post(string page, string form)
        {
            var request = new Request(page, form);
            HttpRuntime.ProcessRequest(request);
            request.Done.WaitOne(TimeSpan.FromSeconds(60));
            return new[] { request.Status.ToString(), request.Output.ToString() };
        }

        /// <summary>
        /// SimViewer/Open behind its licence filters (the page the window opens for an .ssx), the controller made as MVC makes
        /// it; its view's HTML and the session file then set on the simulation manager.
        /// </summary>
        public string[] Open(string filename)
        {
            var request = new Request("SimViewer/Open", "");
            var context = new HttpContextWrapper(HttpContext.Current = new HttpContext(request));
            // as ASP.NET sets it for a request: an anonymous user
            HttpContext.Current.User = new System.Security.Principal.GenericPrincipal(new System.Security.Principal.GenericIdentity(""), new string[0]);
            try
            {
                var controller = (SimViewerController)DependencyResolver.Current.GetService(typeof(SimViewerController));
                var routeData = new RouteData();
                routeData.Values["controller"] = "SimViewer";
                routeData.Values["action"] = "Open";
                controller.ControllerContext = new ControllerContext(context, routeData, controller);
                controller.Open(filename).ExecuteResult(controller.ControllerContext);
                context.Response.Flush();
                return new[] { request.Output.ToString(), Bootstrapper.Container.Resolve<ISimulationManager>().SsxFile };
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString()); // the site's exceptions need not cross the domain
            }
            finally
            {
                HttpContext.Current = null;
            }
        }

        /// <summary>A GET of an operation of DramevanWebService at the address its clients use, served by the site's handler of the .svc.</summary>
        public string[] Service(string operation)
        {
            var request = new Request("DramevanWebService.svc", "") { RawUrl = "/DramevanWebService/" + operation };
            var context = HttpContext.Current = new HttpContext(request);
            try
            {
                new Dramevan.Web.Service.WebServiceHandler().ProcessRequest(context);
                context.Response.Flush();
                return new[] { context.Response.StatusCode.ToString(), request.Output.ToString() };
            }
            finally
            {
                HttpContext.Current = null;
            }
        }

        private class Request : SimpleWorkerRequest
        {
            private readonly byte[] _body;
            public readonly StringWriter Output;
            public readonly System.Threading.ManualResetEvent Done = new System.Threading.ManualResetEvent(false);
            public int Status;

            public Request(string page, string form) : this(page, form, new StringWriter()) { }

            private Request(string page, string form, StringWriter output) : base(page, "", output)
            {
                _body = Encoding.UTF8.GetBytes(form);
                Output = output;
            }

            public string RawUrl;
            public override string GetRawUrl() { return RawUrl ?? base.GetRawUrl(); }
            public override string GetHttpVerbName() { return _body.Length > 0 ? "POST" : "GET"; }
            public override void SendStatus(int statusCode, string statusDescription) { Status = statusCode; }
            public override string GetKnownRequestHeader(int index)
            {
                if (index == HeaderContentLength)
                    return _body.Length.ToString();
                if (index == HeaderContentType)
                    return _body.Length > 0 ? "application/x-www-form-urlencoded" : null;
                return base.GetKnownRequestHeader(index);
            }
            public override byte[] GetPreloadedEntityBody() { return _body; }
            public override bool IsEntireEntityBodyIsPreloaded() { return true; }
            public override void EndOfRequest() { Done.Set(); }
        }
    }
}
