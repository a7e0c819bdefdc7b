// Stand-in for the licence activation server that 011 LicenseHelper.Activate asks with
// GET http://{ActivationServer}/activate.aspx?activation_code=... (an outside server, not to be had). It refuses every
// activation: its answers never carry the ActivationOk:"..." that a granted activation would.
// Usage: ActivationServer.exe [port]   (listens on 127.0.0.1, port 8090 unless given; the server's
// ActivationServer setting names it as 127.0.0.1:<port>)
using System;
using System.Net;
using System.Text;

namespace ActivationServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string prefix = "http://127.0.0.1:" + (args.Length > 0 ? args[0] : "8090") + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Activation server stand-in on " + prefix + "activate.aspx (refuses every activation)");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string code = context.Request.QueryString["activation_code"];
                bool activate = context.Request.Url.AbsolutePath.Equals("/activate.aspx", StringComparison.OrdinalIgnoreCase);
                string answer = activate
                    ? "Activation refused: activation code \"" + code + "\" is not known to this server."
                    : "Not found";
                Console.WriteLine("{0} {1} -> {2}", context.Request.HttpMethod, context.Request.RawUrl, answer);
                context.Response.StatusCode = activate ? 200 : 404;
                byte[] body = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "text/plain";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
    }
}
