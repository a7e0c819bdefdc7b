using Dramevan.Poco;
using Dramevan.Repositories.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Serialization;

namespace Dramevan.Web.Helpers
{
    /// <summary>
    /// Class that controls PTZ cameras
    /// </summary>
    public class CameraManager : ICameraManager
    {
        private IUnitOfWork _unitOfWork;

        public CameraManager(IUnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        /// <summary>
        /// Send pan left commmand to a PTZ camera
        /// </summary>
        /// <param name="cameraid">The id of the camera</param>
        public void PanLeft(int cameraid)
        {
            var camera = GetCamera(cameraid);

            if (camera != null)
            {
                //Send the request
                CommandCamera(camera, GetCommand(camera, "command_panleft"));
            }
        }

        /// <summary>
        /// Send pan right commmand to a PTZ camera
        /// </summary>
        /// <param name="cameraid">The id of the camera</param>
        public void PanRight(int cameraid)
        {
            var camera = GetCamera(cameraid);

            if (camera != null)
            {
                //Send the request
                CommandCamera(camera, GetCommand(camera, "command_panright"));
            }
        }

        /// <summary>
        /// Send tilt up commmand to a PTZ camera
        /// </summary>
        /// <param name="cameraid">The id of the camera</param>
        public void TiltUp(int cameraid)
        {
            var camera = GetCamera(cameraid);

            if (camera != null)
            {
                //Send the request
                CommandCamera(camera, GetCommand(camera, "command_tiltup"));
            }
        }

        /// <summary>
        /// Send tilt down commmand to a PTZ camera
        /// </summary>
        /// <param name="cameraid">The id of the camera</param>
        public void TiltDown(int cameraid)
        {
            var camera = GetCamera(cameraid);

            if (camera != null)
            {
                //Send the request
                CommandCamera(camera, GetCommand(camera, "command_tiltdown"));
            }
        }

        /// <summary>
        /// Send zoom in commmand to a PTZ camera
        /// </summary>
        /// <param name="cameraid">The id of the camera</param>
        public void ZoomIn(int cameraid)
        {
            var camera = GetCamera(cameraid);

            if (camera != null)
            {
                //Send the request
                CommandCamera(camera, GetCommand(camera, "command_zoomin"));
            }
        }

        /// <summary>
        /// Send zoom out commmand to a PTZ camera
        /// </summary>
        /// <param name="cameraid">The id of the camera</param>
        public void ZoomOut(int cameraid)
        {
            var camera = GetCamera(cameraid);

            if (camera != null)
            {
                //Send the request
                CommandCamera(camera, GetCommand(camera, "command_zoomout"));
            }
        }

        /// <summary>
        /// Send set preset name to a PTZ camera
        /// </summary>
        /// <param name="cameraid">The id of the camera</param>
        /// <param name="presetname">Name of the preset that will be sent</param>
        public void PTZCameraSetPreset(int cameraid, string presetname)
        {
            var camera = GetCamera(cameraid);

            if (camera != null && !string.IsNullOrEmpty(presetname))
            {
                //Send the request
                CommandCamera(camera, GetCommand(camera, "command_setpreset").Replace("{NAME}", Uri.EscapeDataString(presetname)));
            }
        }

        /// <summary>
        /// Send remove preset name to a PTZ camera
        /// </summary>
        /// <param name="cameraid">The id of the camera</param>
        /// <param name="presetname">Name of the preset that will be removed</param>
        public void PTZCameraRemovePreset(int cameraid, string presetname)
        {
            var camera = GetCamera(cameraid);

            if (camera != null && !string.IsNullOrEmpty(presetname))
            {
                //Send the request
                CommandCamera(camera, GetCommand(camera, "command_removepreset").Replace("{NAME}", Uri.EscapeDataString(presetname)));
            }
        }

        /// <summary>
        /// Send Go to position name commmand to a PTZ camera
        /// </summary>
        /// <param name="cameraid">The id of the camera</param>
        /// <param name="presetname">The name of the position</param>
        public void PTZGotoPosition(int cameraid, string presetname)
        {
            var camera = GetCamera(cameraid);

            if (camera != null && !string.IsNullOrEmpty(presetname))
            {
                //Send the request
                CommandCamera(camera, GetCommand(camera, "command_gotoposition").Replace("{NAME}", Uri.EscapeDataString(presetname)));
            }
        }

        /// <summary>
        /// Fetch a list of saved positions for a PTZ camera
        /// </summary>
        /// <param name="cameraid">The id of the camera</param>
        /// <returns></returns>
        public List<string> FetchPTZPositions(int cameraid)
        {
            var camera = GetCamera(cameraid);

            if (camera != null)
            {
                return ParsePositions(CommandCamera(camera, GetCommand(camera, "command_fetchpositions")));
            }

            return new List<string>();
        }

        /// <summary>
        /// Send the command to the camera with the help of the camera credentials is stored in device properties
        /// </summary>
        /// <param name="camera">Camera that contains the credentials and ip address</param>
        /// <param name="command">The command with the command parameters</param>
        /// <returns>Result from the command request</returns>
        private string CommandCamera(Device camera, string command)
        {
            if (!string.IsNullOrEmpty(command))
            {
                //Get the camera credentials props and ip address prop
                var userprop = GetCameraProperty(camera, "user_name");
                var pwdprop = GetCameraProperty(camera, "user_password");
                var ipprop = GetCameraProperty(camera, "ip");

                if (userprop != null && pwdprop != null && ipprop != null)
                {
                    //Send the request
                    return WRequest(string.Format(command, ipprop.Value.ToString()), "GET", string.Empty, new NetworkCredential(userprop.Value, pwdprop.Value));
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Get the camera based on camera id
        /// </summary>
        /// <param name="cameraid">The camera id</param>
        /// <returns>Camera</returns>
        private Device GetCamera(int cameraid)
        {
            return _unitOfWork.Device.Get(x => x.Id == cameraid, null, new string[] { "DeviceProperties" }).FirstOrDefault();
        }


        /// <summary>
        /// Parse the position response and return the position names
        /// </summary>
        /// <param name="positions">Result of the fetch positions request</param>
        /// <returns>List of position names</returns>
        private List<string> ParsePositions(string positions)
        {
            List<string> result = new List<string>();

            if (!string.IsNullOrEmpty(positions))
            {
                using (StringReader reader = new StringReader(positions))
                {
                    string line;

                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line.Contains("="))
                        {
                            string val = line.Substring(line.IndexOf("=") + 1);

                            if (!string.IsNullOrEmpty(val))
                                result.Add(val);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Get the command from the camera based on the command id/tag
        /// </summary>
        /// <param name="camera">Camera that contains the commands</param>
        /// <param name="commandid">The tag/id of the command</param>
        /// <returns></returns>
        private string GetCommand(Device camera, string commandid)
        {
            var prop = camera.DeviceProperties.Where(x => x.Tag == commandid).FirstOrDefault();
            if (prop != null)
            {
                return prop.Value;
            }
            return string.Empty;
        }

        /// <summary>
        /// Get the value of the camera device property based on camera property tag
        /// </summary>
        /// <param name="camera">Camera that contains the device property</param>
        /// <param name="tag">The tag of the device property</param>
        /// <returns>Device property value</returns>
        private static DeviceProperty GetCameraProperty(Device camera, string tag)
        {
            return camera.DeviceProperties.Where(x => x.Tag == tag).FirstOrDefault();
        }

        /// <summary>
        /// Web request with parameters and credentials
        /// </summary>
        /// <param name="URL">Address of the request</param>
        /// <param name="method">Method of the request GET or POST</param>
        /// <param name="postData">Post data used for POST</param>
        /// <param name="credentials">Http network credentials</param>
        /// <returns></returns>
        private static string WRequest(string URL, string method, string postData, ICredentials credentials)
        {
            string responseData = "";
            try
            {
                HttpWebRequest hwrequest = (HttpWebRequest)WebRequest.Create(URL);
                hwrequest.Accept = "*/*";
                hwrequest.AllowAutoRedirect = true;
                hwrequest.UserAgent = "http_requester/0.1";
                hwrequest.Timeout = 60000;
                hwrequest.Method = method;
                hwrequest.Credentials = credentials;
                if (hwrequest.Method == "POST")
                {
                    hwrequest.ContentType = "application/x-www-form-urlencoded";
                    ASCIIEncoding encoding = new ASCIIEncoding();
                    byte[] postBytes = encoding.GetBytes(postData);
                    hwrequest.ContentLength = postBytes.Length;
                    Stream requestStream = hwrequest.GetRequestStream();
                    requestStream.Write(postBytes, 0, postBytes.Length);
                    requestStream.Close();
                }
                HttpWebResponse hwresponse = (HttpWebResponse)hwrequest.GetResponse();
                if (hwresponse.StatusCode == HttpStatusCode.OK)
                {
                    StreamReader streamRead = new StreamReader(hwresponse.GetResponseStream());
                    responseData = streamRead.ReadToEnd();
                }
                hwresponse.Close();
            }
            catch (Exception e)
            {
                responseData = "An error occurred: " + e.Message;
            }
            return responseData;
        }
    }
}
