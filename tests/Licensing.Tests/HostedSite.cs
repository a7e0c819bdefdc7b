using System;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.Hosting;

namespace Licensing.Tests
{
    /// <summary>
    /// Runs a job in an ASP.NET application domain over the server's Web.config, with an empty App_Data (|DataDirectory|)
    /// as at the server's first start, and with the request that the job names.
    /// </summary>
    public class HostedSite : MarshalByRefObject
    {
        static string site;

        public static void Run(string job)
        {
            var dataDirectory = Path.Combine(Path.GetTempPath(), "dramevan-licence-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dataDirectory);
            try
            {
                var host = (HostedSite)ApplicationHost.CreateApplicationHost(typeof(HostedSite), "/", Site());
                host.Invoke(dataDirectory, job);
            }
            finally
            {
                Directory.Delete(dataDirectory, true);
            }
        }

        // the site folder: the server's Web.config and bin/ with the assemblies of this test
        static string Site()
        {
            if (site != null)
                return site;
            var output = AppDomain.CurrentDomain.BaseDirectory;
            var folder = Path.Combine(output, "site");
            Directory.CreateDirectory(Path.Combine(folder, "bin"));
            File.Copy(Path.Combine(output, "Web.config"), Path.Combine(folder, "Web.config"), true);
            foreach (var dll in Directory.GetFiles(output, "*.dll"))
                File.Copy(dll, Path.Combine(folder, "bin", Path.GetFileName(dll)), true);
            return site = folder;
        }

        public void Invoke(string dataDirectory, string job)
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", dataDirectory);
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/", ""), new HttpResponse(TextWriter.Null));
            try
            {
                typeof(LicenceJobs).GetMethod(job).Invoke(null, null);
            }
            catch (TargetInvocationException e)
            {
                throw new Exception(e.InnerException.ToString());
            }
        }
    }

    /// <summary>A request as MVC sees it: from this computer or from another one.</summary>
    public class ClientContext : HttpContextBase
    {
        readonly HttpRequestBase request;

        public ClientContext(bool local, string query = "")
        {
            request = new ClientRequest(local, HttpUtility.ParseQueryString(query));
        }

        public override HttpRequestBase Request { get { return request; } }

        class ClientRequest : HttpRequestBase
        {
            readonly bool local;
            readonly NameValueCollection query;

            public ClientRequest(bool local, NameValueCollection query)
            {
                this.local = local;
                this.query = query;
            }

            public override bool IsLocal { get { return local; } }
            public override NameValueCollection QueryString { get { return query; } }
        }
    }
}
