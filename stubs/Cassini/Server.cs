// Stand-in for Cassini.Server (not served; Cassini hosts an ASP.NET site on a local port inside the calling program).
// Here the site at physicalPath runs the way the server runs (011_DramevanWeb/run-server.sh): fastcgi-mono-server4 on a
// free loopback port behind nginx on 127.0.0.1:<port>, configured from the site's own server/*.in templates.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Cassini
{
    public class Server
    {
        private readonly string _physicalPath;
        private string _runPath;
        private Process _fastCgi;

        public Server(int port, string virtualPath, string physicalPath, bool useTray)
        {
            Port = port;
            _physicalPath = physicalPath;
        }

        /// <summary>The port the site answers on (a free one is taken when 0 was given).</summary>
        public int Port { get; private set; }

        public void Start()
        {
            if (_physicalPath == null || !Directory.Exists(_physicalPath))
                throw new DirectoryNotFoundException("The site folder does not exist: " + _physicalPath);
            if (Port == 0)
                Port = FreePort();
            var fastCgiPort = FreePort();
            _runPath = Path.Combine(Path.GetTempPath(), "cassini-" + Port);
            Directory.CreateDirectory(_runPath);
            foreach (var name in new[] { "nginx.conf", "dramevan.webapp" })
            {
                var text = File.ReadAllText(Path.Combine(_physicalPath, "server", name + ".in"))
                    .Replace("@ROOT@", _physicalPath).Replace("@RUN@", _runPath)
                    .Replace("@PORT@", Port.ToString()).Replace("@FASTCGI_PORT@", fastCgiPort.ToString());
                File.WriteAllText(Path.Combine(_runPath, name), text);
            }

            _fastCgi = Process.Start(new ProcessStartInfo("fastcgi-mono-server4",
                string.Format("\"/appconfigfile={0}\" /socket=tcp:127.0.0.1:{1}", Path.Combine(_runPath, "dramevan.webapp"), fastCgiPort))
            {
                UseShellExecute = false,
                WorkingDirectory = _physicalPath,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                // as run-server.sh: the native stand-ins of bin/ (psapi...) load from there, not from ASP.NET's shadow copies
                EnvironmentVariables = { ["LD_LIBRARY_PATH"] = Path.Combine(_physicalPath, "bin") }
            });
            _fastCgi.OutputDataReceived += (s, e) => { };
            _fastCgi.ErrorDataReceived += (s, e) => { };
            _fastCgi.BeginOutputReadLine();
            _fastCgi.BeginErrorReadLine();
            WaitForListener(fastCgiPort);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Stop();

            if (Nginx("") != 0)
            {
                Stop();
                throw new InvalidOperationException("nginx could not listen on port " + Port + " (see " + _runPath + ")");
            }
        }

        public void Stop()
        {
            if (_runPath != null && File.Exists(Path.Combine(_runPath, "nginx.pid")))
                Nginx("-s stop");
            if (_fastCgi != null && !_fastCgi.HasExited)
                _fastCgi.Kill();
            _fastCgi = null;
        }

        private int Nginx(string signal)
        {
            using (var nginx = Process.Start(new ProcessStartInfo("nginx",
                string.Format("-c \"{0}\" -p \"{1}\" {2}", Path.Combine(_runPath, "nginx.conf"), _runPath, signal)) { UseShellExecute = false }))
            {
                nginx.WaitForExit();
                return nginx.ExitCode;
            }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private void WaitForListener(int port)
        {
            for (var i = 0; i < 100 && !_fastCgi.HasExited; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }
    }
}
