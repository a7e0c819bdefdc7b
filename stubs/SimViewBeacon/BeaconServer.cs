// Stand-in for the SimView beacon (an outside service of the SimMan network, not to be had) at the address of the
// server's SimViewBeaconLink setting, which PrivoVio gets as simViewBeaconLink under SimMan. It keeps, per server id,
// the address of the server that announced it:
//   POST <link>  ServerId=<id>&Address=<address>   (form; 011 SimManagerHelper.AdvertizeToBeacon)   -> OK
//   GET  <link>?ServerId=<id>   the address, as text (023 DebriefViewModel.RetrieveMediaPlaybackUri); 404 when unknown
// Usage: SimViewBeacon.exe [port] [path]   (listens on 127.0.0.1, port 8092 and path /beacon unless given)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace SimViewBeacon
{
    public class BeaconServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        public readonly string Link;
        public readonly Dictionary<string, string> Servers = new Dictionary<string, string>();

        public BeaconServer(int port, string path = "/beacon")
        {
            Link = "http://127.0.0.1:" + port + path;
            _listener.Prefixes.Add(Link.TrimEnd('/') + "/");
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        private void Listen()
        {
            try
            {
                while (_listener.IsListening)
                    Serve(_listener.GetContext());
            }
            catch (HttpListenerException) { }
            catch (ObjectDisposedException) { }
        }

        private void Serve(HttpListenerContext context)
        {
            var request = context.Request;
            int status = 200;
            string answer;
            lock (Servers)
            {
                if (request.HttpMethod == "POST")
                {
                    string body;
                    using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                        body = reader.ReadToEnd();
                    var form = HttpUtility.ParseQueryString(body);
                    Servers[form["ServerId"] ?? ""] = form["Address"];
                    answer = "OK";
                }
                else if (!Servers.TryGetValue(request.QueryString["ServerId"] ?? "", out answer))
                {
                    status = 404;
                    answer = "No server announced this server id.";
                }
            }
            Console.WriteLine("{0} {1} -> {2} {3}", request.HttpMethod, request.RawUrl, status, answer);
            var data = Encoding.UTF8.GetBytes(answer);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/plain";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        public static void Main(string[] args)
        {
            using (var beacon = new BeaconServer(args.Length > 0 ? int.Parse(args[0]) : 8092, args.Length > 1 ? args[1] : "/beacon"))
            {
                Console.WriteLine("SimView beacon stand-in on " + beacon.Link);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
