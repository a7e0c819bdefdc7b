using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;

namespace Axis.API.AxisRequest
{
    public class AxisRequestHandler
    {
        private string _ipAddress;
        private string _username;
        private string _password;

        public AxisRequestHandler(string ipAddress, string username, string password)
        {
            _ipAddress = ipAddress;
            
            _username = username;
            _password = password;
        }

        public String Request(params string[] parameters)
        {
            // Joining with an empty separator means callers must include any "?" or "&"
            // themselves.
            WebRequest request = WebRequest.Create(String.Format("http://{0}/{1}", _ipAddress, string.Join("", parameters)));
            request.Credentials = new NetworkCredential(_username, _password);
            request.Method = "GET";
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return reader.ReadToEnd();
        }

    }
}
