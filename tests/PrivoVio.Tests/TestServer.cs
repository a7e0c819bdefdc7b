using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace PrivoVio.Tests
{
    /// <summary>An HTTP server on 127.0.0.1 that answers each request with the handler's bytes (the server's part in the tests).</summary>
    public sealed class TestServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Action<HttpListenerContext> _handler;

        public TestServer(Action<HttpListenerContext> handler)
        {
            _handler = handler;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Root = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(Root);
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Root { get; private set; }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    try
                    {
                        _handler(context);
                    }
                    catch (Exception)
                    {
                        context.Response.StatusCode = 500;
                    }
                    try
                    {
                        context.Response.Close();
                    }
                    catch (Exception)
                    {
                    }
                });
            }
        }

        public static void Write(HttpListenerContext context, byte[] body, string contentType)
        {
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
        }

        public static string DataPath(params string[] parts)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine("Data", Path.Combine(parts)));
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
