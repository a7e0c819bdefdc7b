using System;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Web.Optimization;

namespace Dramevan.Web.Optimization
{
    /// <summary>Serves a script bundle: the files joined as they are.</summary>
    public class JavaScriptTransform : IBundleTransform
    {
        public void Process(BundleResponse bundle)
        {
            bundle.ContentType = "text/javascript";
        }
    }

    /// <summary>
    /// Serves a stylesheet bundle: images that the files name with relative url(...) are embedded as data URIs,
    /// since the bundle is served from another folder than its files.
    /// </summary>
    public class CssImageEmbedTransform : IBundleTransform
    {
        private static readonly Regex Url = new Regex(@"url\(\s*['""]?(?<path>[^'""\)]+?)['""]?\s*\)", RegexOptions.IgnoreCase);

        public void Process(BundleResponse bundle)
        {
            bundle.ContentType = "text/css";
            var content = "";
            foreach (var file in bundle.Files)
            {
                var css = File.ReadAllText(file.FullName);
                content += Url.Replace(css, match => Embed(file.DirectoryName, match)) + Environment.NewLine;
            }
            bundle.Content = content;
        }

        private static string Embed(string folder, Match match)
        {
            var path = match.Groups["path"].Value;
            if (path.StartsWith("data:") || path.Contains("://") || path.StartsWith("/")) return match.Value;
            var image = Path.GetFullPath(Path.Combine(folder, path.Split('?', '#')[0]));
            if (!File.Exists(image)) return match.Value;
            var type = Path.GetExtension(image).TrimStart('.').ToLowerInvariant();
            if (type == "jpg") type = "jpeg";
            if (type == "svg") type = "svg+xml";
            return "url(data:image/" + type + ";base64," + Convert.ToBase64String(File.ReadAllBytes(image)) + ")";
        }
    }
}
