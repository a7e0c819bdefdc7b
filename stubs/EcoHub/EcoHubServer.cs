// Stand-in for the EcoHub cloud (an outside learning-management service, not to be had) that the server talks to
// through EcoHubHelper, at the addresses that a session's Manager/ecohub.xml names (UsersURL, CatalogURL, UploadURL).
// It keeps one course in memory:
//   GET  /users                          the course's users: [{"id":..,"name":..}]
//   GET  /catalog                        the uploads: {"catalog":{"id0":{"tag","meta","group","read","update","delete"}}}
//   POST /blob/upload?access=..&sco=..&meta=..&tag=..&group=..&subSco=..   a new upload -> {"users":"<its users address>"}
//   POST /blob/{id}/update?meta=..&tag=..  replaces an upload's data    -> {"users":"<its users address>"}
//   POST /blob/{id}/users                 the ids of the users that the upload belongs to -> OK
//   GET  /blob/{id}                       an upload's data;  POST /blob/{id}/delete  removes it
//   POST /getdata/{access}, /updatedata/{access}   the session's result data -> {"data":{...,"_timestamp":n}}
// Usage: EcoHub.exe [port] [id=name ...]   (listens on 127.0.0.1, port 8091 unless given)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EcoHub
{
    public class EcoHubServer : IDisposable
    {
        public class Upload
        {
            public string Id;
            public string Tag;
            public string Meta;
            public string Group;
            public string ContentType;
            public byte[] Data;
            public List<string> Users = new List<string>();
        }

        private readonly HttpListener _listener = new HttpListener();
        public readonly string Address;
        public readonly Dictionary<string, string> Users;
        public readonly List<Upload> Uploads = new List<Upload>();
        public readonly Dictionary<string, JObject> ResultData = new Dictionary<string, JObject>();
        private int _next;

        public EcoHubServer(int port, Dictionary<string, string> users)
        {
            Users = users;
            Address = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(Address);
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        private void Listen()
        {
            try
            {
                while (_listener.IsListening)
                {
                    var context = _listener.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Serve(context));
                }
            }
            catch (HttpListenerException) { }
            catch (ObjectDisposedException) { }
        }

        private void Serve(HttpListenerContext context)
        {
            var request = context.Request;
            var parts = request.Url.AbsolutePath.Trim('/').Split('/');
            byte[] body;
            using (var memory = new MemoryStream())
            {
                request.InputStream.CopyTo(memory);
                body = memory.ToArray();
            }
            int status = 200;
            string answer;
            lock (Uploads)
            {
                if (parts[0] == "users")
                    answer = new JArray(Users.Select(u => new JObject { { "id", u.Key }, { "name", u.Value } })).ToString();
                else if (parts[0] == "catalog")
                    answer = new JObject { { "catalog", new JObject(Uploads.Select(u => new JProperty(u.Id, new JObject
                    {
                        { "tag", u.Tag }, { "meta", u.Meta }, { "group", u.Group },
                        { "read", Address + "blob/" + u.Id }, { "update", Address + "blob/" + u.Id + "/update?x=1" }, { "delete", Address + "blob/" + u.Id + "/delete" }
                    }))) } }.ToString();
                else if (parts[0] == "blob" && parts.Length == 2 && parts[1] == "upload" && request.HttpMethod == "POST")
                {
                    var upload = new Upload { Id = "id" + _next++ };
                    Uploads.Add(upload);
                    answer = Store(upload, request, body);
                }
                else if (parts[0] == "blob" && parts.Length >= 2 && Uploads.Any(u => u.Id == parts[1]))
                {
                    var upload = Uploads.First(u => u.Id == parts[1]);
                    string operation = parts.Length > 2 ? parts[2] : "read";
                    if (operation == "update")
                        answer = Store(upload, request, body);
                    else if (operation == "users")
                    {
                        upload.Users = JArray.Parse(Encoding.UTF8.GetString(body)).Select(t => (string)t).ToList();
                        answer = "OK";
                    }
                    else if (operation == "delete")
                    {
                        Uploads.Remove(upload);
                        answer = "OK";
                    }
                    else
                    {
                        Reply(context, 200, upload.ContentType, upload.Data);
                        return;
                    }
                }
                else if ((parts[0] == "getdata" || parts[0] == "updatedata") && parts.Length == 2 && request.HttpMethod == "POST")
                {
                    var data = (JObject)JObject.Parse(Encoding.UTF8.GetString(body))["result_data"];
                    if (parts[0] == "updatedata" || !ResultData.ContainsKey(parts[1]))
                        ResultData[parts[1]] = data;
                    answer = new JObject { { "data", ResultData[parts[1]] } }.ToString();
                }
                else
                {
                    status = 404;
                    answer = "Not found";
                }
            }
            Console.WriteLine("{0} {1} -> {2}", request.HttpMethod, request.RawUrl, status);
            Reply(context, status, "application/json", Encoding.UTF8.GetBytes(answer));
        }

        private string Store(Upload upload, HttpListenerRequest request, byte[] body)
        {
            upload.Tag = request.QueryString["tag"] ?? upload.Tag;
            upload.Meta = request.QueryString["meta"] ?? upload.Meta;
            upload.Group = request.QueryString["group"] ?? upload.Group;
            upload.ContentType = request.ContentType;
            upload.Data = body;
            return new JObject { { "users", Address + "blob/" + upload.Id + "/users" } }.ToString(Formatting.None);
        }

        private static void Reply(HttpListenerContext context, int status, string contentType, byte[] body)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8091;
            var users = args.Skip(1).Select(a => a.Split('=')).ToDictionary(a => a[0], a => a[1]);
            using (var server = new EcoHubServer(port, users))
            {
                Console.WriteLine("EcoHub stand-in on " + server.Address);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
