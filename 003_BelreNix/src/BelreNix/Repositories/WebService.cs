using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace BelreNix.Repositories
{
    /// <summary>
    /// Listens on this machine for LLEAP (the instructor application) asking the viewer to show a session:
    /// GET or POST {Prefix}ShowSimulation?simulationId=...&amp;filePath=... (filePath: the session folder).
    /// The request raises ShowLLEAPSimulation on the thread that started the server (the window's thread).
    /// </summary>
    public static class WebService
    {
        /// <summary>Address the viewer listens on.</summary>
        public static string Prefix = "http://127.0.0.1:8089/BelreNix/";

        private static HttpListener _listener;
        private static SynchronizationContext _context;

        public static event Action<string, string> ShowLLEAPSimulation;

        public static void StartWebServer()
        {
            if (_listener != null)
            {
                return;
            }

            _context = SynchronizationContext.Current;
            try
            {
                _listener = new HttpListener();
                _listener.Prefixes.Add(Prefix);
                _listener.Start();
                _listener.BeginGetContext(OnRequest, _listener);
            }
            catch (Exception e)
            {
                _listener = null;
                App.LogToServer(e);
            }
        }

        public static void StopWebServer()
        {
            var listener = _listener;
            _listener = null;
            if (listener != null)
            {
                listener.Close();
            }
        }

        private static void OnRequest(IAsyncResult result)
        {
            var listener = (HttpListener)result.AsyncState;
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
                listener.BeginGetContext(OnRequest, listener);
            }
            catch (Exception)
            {
                return; // the listener was closed
            }

            var request = context.Request;
            var simulationId = request.QueryString["simulationId"];
            var filePath = request.QueryString["filePath"];
            var isShow = request.Url.AbsolutePath.TrimEnd('/').EndsWith("/ShowSimulation", StringComparison.OrdinalIgnoreCase);
            var ok = isShow && !string.IsNullOrEmpty(filePath) && Directory.Exists(filePath);

            context.Response.StatusCode = ok ? 200 : (isShow ? 400 : 404);
            var body = Encoding.UTF8.GetBytes(ok ? "OK" : (isShow ? "filePath must name an existing session folder" : "Not found"));
            context.Response.ContentType = "text/plain";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();

            if (ok)
            {
                Raise(simulationId, filePath);
            }
        }

        private static void Raise(string simulationId, string filePath)
        {
            var handler = ShowLLEAPSimulation;
            if (handler == null)
            {
                return;
            }

            if (_context != null)
            {
                _context.Post(_ => handler(simulationId, filePath), null);
            }
            else
            {
                handler(simulationId, filePath);
            }
        }
    }
}
