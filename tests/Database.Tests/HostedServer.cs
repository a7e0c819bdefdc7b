using System;
using System.IO;
using System.Reflection;
using System.Web.Hosting;

namespace Database.Tests
{
    /// <summary>
    /// Runs a job in an ASP.NET application domain over Web.config with an empty App_Data (|DataDirectory|),
    /// as the server has at its first start.
    /// </summary>
    public class HostedServer : MarshalByRefObject
    {
        private static string _site;

        public static void Run(string job)
        {
            var dataDirectory = Path.Combine(Path.GetTempPath(), "dramevan-db-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dataDirectory);
            try
            {
                var host = (HostedServer)ApplicationHost.CreateApplicationHost(typeof(HostedServer), "/", Site());
                host.Invoke(dataDirectory, job);
            }
            finally
            {
                Directory.Delete(dataDirectory, true);
            }
        }

        // the site folder: Web.config and bin/ with the assemblies of this test
        private static string Site()
        {
            if (_site != null)
                return _site;
            var output = AppDomain.CurrentDomain.BaseDirectory;
            var site = Path.Combine(output, "site");
            Directory.CreateDirectory(Path.Combine(site, "bin"));
            File.Copy(Path.Combine(output, "Web.config"), Path.Combine(site, "Web.config"), true);
            foreach (var dll in Directory.GetFiles(output, "*.dll"))
                File.Copy(dll, Path.Combine(site, "bin", Path.GetFileName(dll)), true);
            return _site = site;
        }

        public void Invoke(string dataDirectory, string job)
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", dataDirectory);
            try
            {
                typeof(DatabaseJobs).GetMethod(job).Invoke(null, new object[] { dataDirectory });
            }
            catch (TargetInvocationException e)
            {
                throw new Exception(e.InnerException.ToString());
            }
        }
    }
}
