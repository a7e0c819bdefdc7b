using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;
using Onvif.API.DeviceMgmt;
using Onvif.API.Media;
using Onvif.API.PTZ;

namespace Onvif.API.Classes
{
    // Opens the ONVIF services of one device (SOAP 1.2 over HTTP) and sends plain HTTP requests to it
    public class OnvifRequestHandler
    {
        string _ipAddress;
        string _username;
        string _password;

        public OnvifRequestHandler(string ipAddress, string username, string password)
        {
            _ipAddress = ipAddress;
            _username = username;
            _password = password;
        }

        public string Request(string[] parameters)
        {
            WebRequest request = WebRequest.Create(string.Format("http://{0}/{1}", _ipAddress, string.Join("", parameters)));
            request.Credentials = new NetworkCredential(_username, _password);
            request.Method = "GET";
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return reader.ReadToEnd();
        }

        // alternateAuth: HTTP authentication instead of the WS-Security UsernameToken
        public DeviceClient GetDeviceClient(bool alternateAuth)
        {
            return new DeviceClient(string.Format("http://{0}/onvif/device_service", _ipAddress), _username, _password, alternateAuth);
        }

        public MediaClient GetMediaClient(string xaddr)
        {
            return new MediaClient(xaddr, _username, _password, false);
        }

        public PTZClient GetPTZClient(string xaddr)
        {
            return new PTZClient(xaddr, _username, _password, false);
        }
    }

    // Sends one SOAP 1.2 request and returns the body's response element
    public abstract class OnvifClient
    {
        public const string Schema = "http://www.onvif.org/ver10/schema";
        const string Soap = "http://www.w3.org/2003/05/soap-envelope";
        const string Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        const string Wsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
        const string PasswordDigest = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordDigest";

        static readonly Dictionary<string, XmlSerializer> serializers = new Dictionary<string, XmlSerializer>();

        readonly string _address;
        readonly string _username;
        readonly string _password;
        readonly bool _httpAuth;
        protected readonly XNamespace Ns;

        protected OnvifClient(string address, string serviceNamespace, string username, string password, bool httpAuth)
        {
            _address = address;
            Ns = serviceNamespace;
            _username = username;
            _password = password;
            _httpAuth = httpAuth;
        }

        protected XElement Invoke(string operation, params object[] content)
        {
            var envelope = new XElement(XName.Get("Envelope", Soap),
                new XElement(XName.Get("Header", Soap), _httpAuth ? null : SecurityHeader()),
                new XElement(XName.Get("Body", Soap), new XElement(Ns + operation, content)));
            byte[] body = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));

            var request = (HttpWebRequest)WebRequest.Create(_address);
            request.Method = "POST";
            request.ContentType = string.Format("application/soap+xml; charset=utf-8; action=\"{0}/{1}\"", Ns.NamespaceName, operation);
            if (_httpAuth)
                request.Credentials = new NetworkCredential(_username, _password);
            using (var stream = request.GetRequestStream())
                stream.Write(body, 0, body.Length);
            try
            {
                using (var response = request.GetResponse())
                    return XDocument.Load(response.GetResponseStream()).Root.Element(XName.Get("Body", Soap)).Elements().First();
            }
            catch (WebException wex)
            {
                // a SOAP fault (not an authentication failure) becomes an exception carrying the fault's reason
                var response = wex.Response as HttpWebResponse;
                if (response == null || response.StatusCode == HttpStatusCode.Unauthorized)
                    throw;
                XElement fault = null;
                using (response)
                {
                    try { fault = XDocument.Load(response.GetResponseStream()).Descendants(XName.Get("Fault", Soap)).FirstOrDefault(); }
                    catch (System.Xml.XmlException) { }
                }
                if (fault == null)
                    throw;
                throw new Exception(string.Join(" ", fault.Descendants(XName.Get("Text", Soap)).Select(x => x.Value)), wex);
            }
        }

        XElement SecurityHeader()
        {
            byte[] nonce = new byte[16];
            new RNGCryptoServiceProvider().GetBytes(nonce);
            string created = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
            byte[] created_password = Encoding.UTF8.GetBytes(created + _password);
            byte[] digest;
            using (var sha1 = SHA1.Create())
                digest = sha1.ComputeHash(nonce.Concat(created_password).ToArray());
            return new XElement(XName.Get("Security", Wsse),
                new XElement(XName.Get("UsernameToken", Wsse),
                    new XElement(XName.Get("Username", Wsse), _username),
                    new XElement(XName.Get("Password", Wsse), new XAttribute("Type", PasswordDigest), Convert.ToBase64String(digest)),
                    new XElement(XName.Get("Nonce", Wsse), Convert.ToBase64String(nonce)),
                    new XElement(XName.Get("Created", Wsu), created)));
        }

        protected XElement Value(string name, object value)
        {
            return new XElement(Ns + name, value);
        }

        protected XElement Write<T>(string name, T value)
        {
            var doc = new XDocument();
            using (var writer = doc.CreateWriter())
                Serializer(typeof(T), Ns + name).Serialize(writer, value);
            return doc.Root;
        }

        protected static T Read<T>(XElement element)
        {
            using (var reader = element.CreateReader())
                return (T)Serializer(typeof(T), element.Name).Deserialize(reader);
        }

        protected static T[] ReadAll<T>(XElement response, string name)
        {
            return response.Elements(response.Name.Namespace + name).Select(Read<T>).ToArray();
        }

        static XmlSerializer Serializer(Type type, XName root)
        {
            string key = type.FullName + "|" + root;
            lock (serializers)
            {
                XmlSerializer serializer;
                if (!serializers.TryGetValue(key, out serializer))
                    serializers[key] = serializer = new XmlSerializer(type, new XmlRootAttribute(root.LocalName) { Namespace = root.NamespaceName });
                return serializer;
            }
        }
    }
}
