// Stand-in for an IP camera with a microphone and a PTZ head (Axis VAPIX and ONVIF over HTTP), listening on 127.0.0.1.
// It answers the calls that Axis.API (026, for an AXIS model), Onvif.API (017) and the server's CameraManager (011) make and keeps the state
// they change: the VAPIX parameter tree (param.cgi, admin/getparam.cgi), the ONVIF device, media and PTZ services
// (profiles and their configurations, encoder settings, stream URIs, continuous moves, presets), the Axis PTZ CGIs
// (ptz.cgi moves, zoom and presets, ptzconfig.cgi) and its UPnP description document (rootdesc.xml). Users authenticate with HTTP Basic or a WS-Security UsernameToken.
// Run it alone: IpCamera.exe [port] [model] [user] [password]; it then announces itself over UPnP (the ManagedUPnP
// stand-in) with its description document until it ends.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace IpCamera
{
    public class Preset
    {
        public string Token, Name;
        public float Pan, Tilt, Zoom;
    }

    public partial class Camera : IDisposable
    {
        static readonly XNamespace Axis = "http://www.axis.com/ParameterDefinitionsSchema";
        static readonly XNamespace Soap = "http://www.w3.org/2003/05/soap-envelope";
        static readonly XNamespace Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        static readonly XNamespace Wsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";

        readonly object sync = new object();
        readonly string username, password;
        HttpListener listener;

        public string Model { get; private set; }
        public int Port { get; private set; }
        public string Address { get { return "127.0.0.1:" + Port; } }

        // VAPIX parameters, full names ("root.Properties.Image.Resolution")
        public SortedDictionary<string, string> Parameters { get; private set; }
        public List<Preset> Presets { get; private set; }

        // PTZ position in the ONVIF generic spaces: pan and tilt -1..1, zoom 0..1
        float pan, tilt, zoom;
        float vPan, vTilt, vZoom;
        DateTime moveStart;
        TimeSpan moveTimeout;
        int nextPreset = 1;

        public Camera(string model, string username, string password)
        {
            Model = model;
            this.username = username;
            this.password = password;
            Presets = new List<Preset>();
            Parameters = new SortedDictionary<string, string>
            {
                { "root.Brand.Brand", model.Split(' ')[0] },
                { "root.Brand.ProdShortName", model },
                { "root.Properties.API.HTTP.Version", "3" },
                { "root.Properties.Image.Format", "jpeg,mjpeg,h264" },
                { "root.Properties.Image.Resolution", string.Join(",", H264Resolutions.Select(r => r[0] + "x" + r[1])) },
                { "root.Properties.PTZ.PTZ", "yes" },
                { "root.Properties.Audio.Audio", "yes" },
                { "root.Properties.Audio.Format", "g711,g726,aac" },
                { "root.Audio.A0.Enabled", "no" },
                { "root.AudioSource.A0.AudioSupport", "no" },
                { "root.AudioSource.A0.AudioEncoding", "aac" },
                { "root.AudioSource.A0.InputType", "mic" },
            };
            InitOnvif();
        }

        public void Start(int port = 0)
        {
            if (port == 0)
            {
                var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            listener.BeginGetContext(OnContext, null);
        }

        public void Dispose()
        {
            if (listener != null)
                listener.Close();
            listener = null;
        }

        public float Pan { get { lock (sync) return Position()[0]; } }
        public float Tilt { get { lock (sync) return Position()[1]; } }
        public float Zoom { get { lock (sync) return Position()[2]; } }

        public static void Main(string[] args)
        {
            var camera = new Camera(args.Length > 1 ? args[1] : "AXIS Q6035-E", args.Length > 2 ? args[2] : "root", args.Length > 3 ? args[3] : "pass");
            camera.Start(args.Length > 0 ? int.Parse(args[0]) : 0);
            ManagedUPnP.Discovery.Announce("http://" + camera.Address + "/rootdesc.xml");
            Console.WriteLine("IP camera on http://{0}/", camera.Address);
            Thread.Sleep(Timeout.Infinite);
        }

        void OnContext(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(ar);
                listener.BeginGetContext(OnContext, null);
            }
            catch (Exception)
            {
                return; // closed
            }
            try
            {
                Handle(context);
            }
            catch (Exception ex)
            {
                Reply(context, 500, "text/plain", ex.Message);
            }
        }

        void Handle(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath.TrimStart('/');
            string query = context.Request.Url.Query.TrimStart('?');
            if (path.StartsWith("onvif/"))
            {
                HandleSoap(context, path.Substring(6));
                return;
            }
            if (path == "rootdesc.xml")
            {
                Reply(context, 200, "text/xml", UpnpDescription());
                return;
            }
            if (!Model.StartsWith("AXIS") && path.StartsWith("axis-cgi/"))
            {
                Reply(context, 404, "text/plain", "Not found"); // VAPIX is Axis' own
                return;
            }
            if (!BasicAuthorized(context.Request))
            {
                Challenge(context);
                return;
            }
            string answer;
            lock (sync)
            {
                switch (path)
                {
                    case "axis-cgi/param.cgi": answer = ParamCgi(Query(query)); break;
                    case "axis-cgi/admin/getparam.cgi": answer = GetParam(query); break;
                    case "axis-cgi/com/ptz.cgi": answer = PtzCgi(Query(query)); break;
                    case "axis-cgi/com/ptzconfig.cgi": answer = PtzConfigCgi(Query(query)); break;
                    default: Reply(context, 404, "text/plain", "Not found"); return;
                }
            }
            if (answer == null)
                Reply(context, 204, "text/plain", "");
            else
                Reply(context, 200, answer.StartsWith("<") ? "text/xml" : "text/plain", answer);
        }

        static Dictionary<string, string> Query(string query)
        {
            var result = new Dictionary<string, string>();
            foreach (var part in query.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = part.IndexOf('=');
                result[Uri.UnescapeDataString(eq < 0 ? part : part.Substring(0, eq))] = eq < 0 ? "" : Uri.UnescapeDataString(part.Substring(eq + 1).Replace('+', ' '));
            }
            return result;
        }

        // ---- VAPIX parameters ----

        string ParamCgi(Dictionary<string, string> args)
        {
            string action;
            args.TryGetValue("action", out action);
            if (action == "listdefinitions")
            {
                string group;
                args.TryGetValue("group", out group);
                return ParameterDefinitions(group);
            }
            if (action == "update")
            {
                foreach (var kv in args.Where(a => a.Key != "action"))
                {
                    if (!Parameters.ContainsKey("root." + kv.Key))
                        return "# Error: Error setting '" + kv.Key + "' to '" + kv.Value + "'!";
                    Parameters["root." + kv.Key] = kv.Value;
                }
                return "OK";
            }
            return "# Request failed: unknown action";
        }

        string GetParam(string name)
        {
            string value;
            return Parameters.TryGetValue("root." + Uri.UnescapeDataString(name), out value) ? Uri.UnescapeDataString(name) + "=" + value : "# Error: Error -1 getting param in group '" + name + "'";
        }

        // <parameterDefinitions><model/><group name="root"><group name="Properties">...<parameter name= value=/>
        string ParameterDefinitions(string group)
        {
            var rootGroup = new XElement(Axis + "group", new XAttribute("name", "root"));
            string prefix = "root." + (string.IsNullOrEmpty(group) ? "" : group + ".");
            foreach (var kv in Parameters.Where(p => p.Key.StartsWith(prefix)))
            {
                var names = kv.Key.Split('.');
                var parent = rootGroup;
                for (int i = 1; i < names.Length - 1; i++)
                {
                    var child = parent.Elements(Axis + "group").FirstOrDefault(g => (string)g.Attribute("name") == names[i]);
                    if (child == null)
                        parent.Add(child = new XElement(Axis + "group", new XAttribute("name", names[i])));
                    parent = child;
                }
                parent.Add(new XElement(Axis + "parameter", new XAttribute("name", names[names.Length - 1]), new XAttribute("value", kv.Value),
                    new XElement(Axis + "type", new XElement(Axis + "string"))));
            }
            var doc = new XElement(Axis + "parameterDefinitions", new XAttribute("version", "1.0"), new XAttribute("xmlns", Axis.NamespaceName),
                new XElement(Axis + "model", Model), new XElement(Axis + "firmwareVersion", "5.60.1"), rootGroup);
            return doc.ToString();
        }

        // the UPnP description document that the camera announces over SSDP
        string UpnpDescription()
        {
            XNamespace upnp = "urn:schemas-upnp-org:device-1-0";
            return new XElement(upnp + "root", new XElement(upnp + "specVersion", new XElement(upnp + "major", 1), new XElement(upnp + "minor", 0)),
                new XElement(upnp + "device", new XElement(upnp + "deviceType", "urn:schemas-upnp-org:device:Basic:1"),
                    new XElement(upnp + "friendlyName", Model + " - " + Port), new XElement(upnp + "manufacturer", Parameters["root.Brand.Brand"]),
                    new XElement(upnp + "modelName", Model), new XElement(upnp + "UDN", "uuid:Upnp-BasicDevice-1_0-00408C" + Port.ToString("X6")))).ToString();
        }

        // ---- Axis PTZ ----

        string PtzCgi(Dictionary<string, string> args)
        {
            string value;
            if (args.TryGetValue("query", out value))
                return string.Join("\n", Presets.Select((p, i) => "presetposno" + (i + 1) + "=" + p.Name)) + "\n";
            float[] position = Position();
            if (args.TryGetValue("move", out value))
            {
                switch (value)
                {
                    case "left": position[0] -= 0.1f; break;
                    case "right": position[0] += 0.1f; break;
                    case "up": position[1] += 0.1f; break;
                    case "down": position[1] -= 0.1f; break;
                    default: return "Error: unknown move " + value;
                }
            }
            if (args.TryGetValue("rzoom", out value))
                position[2] += int.Parse(value) / 9999f;
            if (args.TryGetValue("gotoserverpresetname", out value))
            {
                var preset = Presets.FirstOrDefault(p => p.Name == value);
                if (preset == null)
                    return "Error: no preset " + value;
                position = new[] { preset.Pan, preset.Tilt, preset.Zoom };
            }
            SetPosition(position);
            return null;
        }

        string PtzConfigCgi(Dictionary<string, string> args)
        {
            string name;
            if (args.TryGetValue("setserverpresetname", out name))
                SavePreset(null, name);
            else if (args.TryGetValue("removeserverpresetname", out name))
                Presets.RemoveAll(p => p.Name == name);
            return null;
        }

        Preset SavePreset(string token, string name)
        {
            var preset = Presets.FirstOrDefault(p => token != null ? p.Token == token : p.Name == name);
            if (preset == null)
                Presets.Add(preset = new Preset { Token = "Preset_" + nextPreset++ });
            float[] position = Position();
            preset.Name = name;
            preset.Pan = position[0];
            preset.Tilt = position[1];
            preset.Zoom = position[2];
            return preset;
        }

        // current position: the last one plus the running continuous move, which ends after its timeout
        float[] Position()
        {
            double seconds = Math.Min((DateTime.UtcNow - moveStart).TotalSeconds, moveTimeout.TotalSeconds);
            return new[] { pan + (float)(vPan * seconds), tilt + (float)(vTilt * seconds), zoom + (float)(vZoom * seconds) };
        }

        void SetPosition(float[] position)
        {
            pan = Math.Max(-1, Math.Min(1, position[0]));
            tilt = Math.Max(-1, Math.Min(1, position[1]));
            zoom = Math.Max(0, Math.Min(1, position[2]));
            vPan = vTilt = vZoom = 0;
        }

        // ---- HTTP ----

        bool BasicAuthorized(HttpListenerRequest request)
        {
            string header = request.Headers["Authorization"];
            if (header == null || !header.StartsWith("Basic "))
                return false;
            string pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6)));
            return pair == username + ":" + password;
        }

        bool TokenAuthorized(XElement header)
        {
            var token = header == null ? null : header.Descendants(Wsse + "UsernameToken").FirstOrDefault();
            if (token == null)
                return false;
            byte[] nonce = Convert.FromBase64String((string)token.Element(Wsse + "Nonce"));
            byte[] rest = Encoding.UTF8.GetBytes((string)token.Element(Wsu + "Created") + password);
            string digest;
            using (var sha1 = SHA1.Create())
                digest = Convert.ToBase64String(sha1.ComputeHash(nonce.Concat(rest).ToArray()));
            return (string)token.Element(Wsse + "Username") == username && (string)token.Element(Wsse + "Password") == digest;
        }

        static void Challenge(HttpListenerContext context)
        {
            context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"AXIS\"");
            Reply(context, 401, "text/plain", "Unauthorized");
        }

        static void Reply(HttpListenerContext context, int status, string contentType, string body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType + "; charset=utf-8";
            if (status != 204)
            {
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            context.Response.Close();
        }
    }
}
