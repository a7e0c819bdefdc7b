using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Dramevan.Web.Helpers
{
    /// <summary>
    /// Reads a multipart/form-data body: each part with a file name becomes a MultipartContent (type, name, bytes).
    /// Success is false when the body holds no such part.
    /// </summary>
    public class MultipartParser
    {
        public bool Success { get; private set; }

        public List<MultipartContent> Content { get; private set; }

        public MultipartParser(Stream stream)
        {
            Content = new List<MultipartContent>();
            byte[] data;
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                data = ms.ToArray();
            }
            var text = Encoding.GetEncoding("iso-8859-1").GetString(data); // one char per byte: offsets stay byte offsets
            var firstLine = text.IndexOf("\r\n", StringComparison.Ordinal);
            if (firstLine <= 0)
                return;
            var delimiter = text.Substring(0, firstLine);
            var at = 0;
            while (true)
            {
                var start = text.IndexOf(delimiter, at, StringComparison.Ordinal);
                if (start < 0)
                    break;
                start += delimiter.Length;
                if (text.Length >= start + 2 && text.Substring(start, 2) == "--")
                    break;
                var headersEnd = text.IndexOf("\r\n\r\n", start, StringComparison.Ordinal);
                var end = text.IndexOf("\r\n" + delimiter, start, StringComparison.Ordinal);
                if (headersEnd < 0 || end < 0)
                    break;
                var headers = text.Substring(start, headersEnd - start);
                var name = Regex.Match(headers, "filename=\"(?<n>[^\"]*)\"", RegexOptions.IgnoreCase);
                var type = Regex.Match(headers, @"Content-Type:\s*(?<t>[^\r\n]+)", RegexOptions.IgnoreCase);
                if (name.Success)
                {
                    var contents = new byte[end - (headersEnd + 4)];
                    Buffer.BlockCopy(data, headersEnd + 4, contents, 0, contents.Length);
                    Content.Add(new MultipartContent
                    {
                        FileName = name.Groups["n"].Value,
                        ContentType = type.Success ? type.Groups["t"].Value.Trim() : null,
                        FileContents = contents
                    });
                }
                at = end + 2;
            }
            Success = Content.Count > 0;
        }
    }
}
