// Stand-in for Microsoft.Web.Optimization 1.0 beta (bundling, not served): a bundle is a virtual path ("~/css") whose
// files are read, concatenated, passed through its transform and served by BundleModule at that path.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Hosting;

namespace Microsoft.Web.Optimization
{
    public interface IBundleTransform
    {
        void Process(BundleResponse bundle);
    }

    public class BundleResponse
    {
        public string Content { get; set; }
        public string ContentType { get; set; }
        public IList<FileInfo> Files { get; set; }
    }

    public partial class Bundle
    {
        private readonly List<string> _files = new List<string>();
        private BundleResponse _response;

        public Bundle(string virtualPath, Type transformType)
        {
            Path = virtualPath;
            Transform = (IBundleTransform)Activator.CreateInstance(transformType);
        }

        public string Path { get; private set; }
        public IBundleTransform Transform { get; private set; }

        public void AddFile(string virtualPath)
        {
            _files.Add(virtualPath);
        }

        public BundleResponse GetResponse()
        {
            if (_response != null) return _response;
            var files = new List<FileInfo>();
            var content = new StringBuilder();
            foreach (var virtualPath in _files)
            {
                var file = MapPath(virtualPath.Replace("//", "/"));
                if (!file.Exists)
                {
                    // a named file that is not there is left out, and said so in the bundle
                    content.AppendLine("/* not found: " + virtualPath + " */");
                    continue;
                }
                files.Add(file);
                content.AppendLine(File.ReadAllText(file.FullName));
            }
            var response = new BundleResponse { Content = content.ToString(), Files = files };
            Transform.Process(response);
            return _response = response;
        }
    }

    public partial class Bundle
    {
        /// <summary>The file of a virtual path, its names matched without regard to case as on the Windows servers.</summary>
        private static FileInfo MapPath(string virtualPath)
        {
            var root = HostingEnvironment.MapPath("~/");
            var path = root;
            foreach (var name in virtualPath.TrimStart('~', '/').Split('/'))
            {
                var entries = Directory.Exists(path) ? Directory.GetFileSystemEntries(path) : new string[0];
                path = entries.FirstOrDefault(e => string.Equals(System.IO.Path.GetFileName(e), name, StringComparison.OrdinalIgnoreCase))
                    ?? System.IO.Path.Combine(path, name);
            }
            return new FileInfo(path);
        }
    }

    public class BundleCollection : List<Bundle>
    {
        public Bundle GetBundleFor(string virtualPath)
        {
            return this.FirstOrDefault(b => string.Equals(b.Path, virtualPath, StringComparison.OrdinalIgnoreCase));
        }

        public string ResolveBundleUrl(string virtualPath)
        {
            var bundle = GetBundleFor(virtualPath);
            var url = VirtualPathUtility.ToAbsolute(virtualPath);
            if (bundle == null) return url;
            using (var md5 = MD5.Create())
                return url + "?v=" + HttpServerUtility.UrlTokenEncode(md5.ComputeHash(Encoding.UTF8.GetBytes(bundle.GetResponse().Content)));
        }
    }

    public static class BundleTable
    {
        private static readonly BundleCollection _bundles = new BundleCollection();
        public static BundleCollection Bundles { get { return _bundles; } }
    }

    /// <summary>Serves every request whose path is a bundle's virtual path.</summary>
    public class BundleModule : IHttpModule
    {
        public void Init(HttpApplication context)
        {
            context.BeginRequest += (sender, e) =>
            {
                var app = (HttpApplication)sender;
                if (Serve(new HttpContextWrapper(app.Context))) app.CompleteRequest();
            };
        }

        public static bool Serve(HttpContextBase context)
        {
            var bundle = BundleTable.Bundles.GetBundleFor(context.Request.AppRelativeCurrentExecutionFilePath);
            if (bundle == null) return false;
            var response = bundle.GetResponse();
            context.Response.ContentType = response.ContentType;
            context.Response.Write(response.Content);
            return true;
        }

        public void Dispose() { }
    }
}
