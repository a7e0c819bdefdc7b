using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace Dramevan.Web.Helpers
{
    /// <summary>A multipart/form-data POST of fields and files (the EcoHub uploads).</summary>
    public static class ZipUpload
    {
        public class FileParameter
        {
            public byte[] File { get; set; }
            public string FileName { get; set; }
            public string ContentType { get; set; }

            public FileParameter(byte[] file, string fileName, string contentType)
            {
                File = file;
                FileName = fileName;
                ContentType = contentType;
            }
        }

        public static HttpWebResponse MultipartFormDataPost(string postUrl, string userAgent, Dictionary<string, object> postParameters)
        {
            var boundary = "----------" + Guid.NewGuid().ToString("N");
            var body = new MemoryStream();
            foreach (var parameter in postParameters)
            {
                var file = parameter.Value as FileParameter;
                var head = file != null
                    ? string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\"\r\nContent-Type: {3}\r\n\r\n", boundary, parameter.Key, file.FileName, file.ContentType ?? "application/octet-stream")
                    : string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}", boundary, parameter.Key, parameter.Value);
                var bytes = Encoding.UTF8.GetBytes(head);
                body.Write(bytes, 0, bytes.Length);
                if (file != null)
                    body.Write(file.File, 0, file.File.Length);
                body.Write(Encoding.UTF8.GetBytes("\r\n"), 0, 2);
            }
            var tail = Encoding.UTF8.GetBytes("--" + boundary + "--\r\n");
            body.Write(tail, 0, tail.Length);

            var request = (HttpWebRequest)WebRequest.Create(postUrl);
            request.Method = "POST";
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            request.UserAgent = userAgent;
            request.ContentLength = body.Length;
            using (var stream = request.GetRequestStream())
                body.WriteTo(stream);
            return (HttpWebResponse)request.GetResponse();
        }
    }
}
