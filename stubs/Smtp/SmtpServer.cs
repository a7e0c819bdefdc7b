// Stand-in for the SMTP server that the server mails through (AccountController.ForgotPassword sends to
// ServerConfig.SmtpServer on port 25; ConfigurationController.ValidateSMTP reads its "220" greeting). An outside server,
// not to be had: this one takes every mail (HELO/EHLO, MAIL, RCPT, DATA, RSET, NOOP, QUIT), keeps it in Messages
// and, when given a folder, writes it there as an .eml file.
// Usage: Smtp.exe [port] [folder]   (listens on 127.0.0.1, port 25 unless given)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Smtp
{
    public class SmtpServer : IDisposable
    {
        public class Message
        {
            public string From;
            public List<string> To = new List<string>();
            public string Data;
        }

        private readonly TcpListener _listener;
        private readonly string _folder;
        public readonly List<Message> Messages = new List<Message>();

        public SmtpServer(int port = 25, string folder = null)
        {
            _folder = folder;
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    var client = _listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                writer.WriteLine("220 localhost ESMTP stand-in ready");
                var message = new Message();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string command = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
                    switch (command)
                    {
                        case "EHLO":
                            writer.WriteLine("250-localhost");
                            writer.WriteLine("250 8BITMIME");
                            break;
                        case "HELO":
                        case "NOOP":
                            writer.WriteLine("250 OK");
                            break;
                        case "RSET":
                            message = new Message();
                            writer.WriteLine("250 OK");
                            break;
                        case "MAIL":
                            message.From = Address(line);
                            writer.WriteLine("250 OK");
                            break;
                        case "RCPT":
                            message.To.Add(Address(line));
                            writer.WriteLine("250 OK");
                            break;
                        case "DATA":
                            writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                            var data = new StringBuilder();
                            while ((line = reader.ReadLine()) != null && line != ".")
                                data.AppendLine(line.StartsWith("..") ? line.Substring(1) : line);
                            message.Data = data.ToString();
                            Keep(message);
                            message = new Message();
                            writer.WriteLine("250 OK queued");
                            break;
                        case "QUIT":
                            writer.WriteLine("221 Bye");
                            return;
                        default:
                            writer.WriteLine("502 Command not implemented");
                            break;
                    }
                }
            }
        }

        private static string Address(string line)
        {
            int start = line.IndexOf('<'), end = line.IndexOf('>');
            return start >= 0 && end > start ? line.Substring(start + 1, end - start - 1) : line.Substring(line.IndexOf(':') + 1).Trim();
        }

        private void Keep(Message message)
        {
            lock (Messages)
                Messages.Add(message);
            if (_folder != null)
            {
                Directory.CreateDirectory(_folder);
                File.WriteAllText(Path.Combine(_folder, DateTime.UtcNow.ToString("yyyyMMddHHmmssfff") + ".eml"), message.Data);
            }
            Console.WriteLine("Mail from {0} to {1}", message.From, string.Join(", ", message.To));
        }

        public void Dispose()
        {
            _listener.Stop();
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 25;
            using (new SmtpServer(port, args.Length > 1 ? args[1] : null))
            {
                Console.WriteLine("SMTP stand-in on 127.0.0.1:" + port);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
