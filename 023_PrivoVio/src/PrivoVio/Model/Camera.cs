/*
 * Observable camera description. Every settable property except IsAudio raises a change
 * notification through Caliburn.Micro's PropertyChangedBase on each set, even when the value is
 * unchanged, so bound views refresh. The management URL is stored as a template and resolved on
 * read by inserting the camera's IP. IsManagementEnabled is computed from that resolved value
 * rather than stored, so setting CameraManagementUrl also raises a notification for it.
 */
using System;
using System.Net;
using System.Linq.Expressions;
using Caliburn.Micro;

using System.Xml.Serialization;

namespace PrivoVio.Model
{
    public class Camera : PropertyChangedBase
    {
        //Unique Id
        private int _id;
        //Descriptive name
        private string _name;
        //brand name for camera
        private string _brandName;
        //Camera type
        private string _cameraType;
        //IPAddress
        private IPAddress _cameraIP;
        //UserName
        private string _cameraUserName;
        //Password
        private string _cameraPassword;
        //Management URL for camera management
        private string _cameraManagementUrl;
        //Camera status
        private CameraStates _status;
        //is PTZ supported
        private bool _isPTZSupported ;

        private Uri _source;

        public Camera()
        {
        }
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                NotifyOfPropertyChange(() => Id);
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                NotifyOfPropertyChange(() => Name);
            }
        }

        public string BrandName
        {
            get { return _brandName; }
            set
            {
                _brandName = value;
                NotifyOfPropertyChange(() => BrandName);
            }
        }

        public string CameraType
        {
            get { return _cameraType; }
            set
            {
                _cameraType = value;
                NotifyOfPropertyChange(() => CameraType);
            }
        }

        public IPAddress CameraIP
        {
            get { return _cameraIP; }
            set
            {
                _cameraIP = value;
                NotifyOfPropertyChange(() => CameraIP);
            }
        }

        public string CameraUserName
        {
            get { return _cameraUserName; }
            set
            {
                _cameraUserName = value;
                NotifyOfPropertyChange(() => CameraUserName);
            }
        }

        public string CameraPassword
        {
            get { return _cameraPassword; }
            set
            {
                _cameraPassword = value;
                NotifyOfPropertyChange(() => CameraPassword);
            }
        }

        /// <summary>
        /// The getter replaces every "{ip}" in the stored text with CameraIP.ToString(). When no IP
        /// is set, or the stored text is null or empty, the stored value is returned unchanged.
        /// </summary>
        public string CameraManagementUrl
        {
            get
            {
                var url = _cameraManagementUrl;
                if (_cameraIP != null && !String.IsNullOrEmpty(url))
                    url = _cameraManagementUrl.Replace("{ip}", _cameraIP.ToString());
                return url;
            }
            set
            {
                _cameraManagementUrl = value;
                // IsManagementEnabled derives from this property and has no setter of its own, so
                // its notification must be raised here or bound views would not refresh it.
                NotifyOfPropertyChange(() => CameraManagementUrl);
                NotifyOfPropertyChange(() => IsManagementEnabled);
            }
        }

        /// <summary>
        /// True exactly when the resolved management URL is non-null and non-empty; a URL made only
        /// of whitespace still counts as enabled.
        /// </summary>
        public bool IsManagementEnabled
        {
            get
            {
                if (String.IsNullOrEmpty(CameraManagementUrl))
                {
                    return false;
                }
                return true;
            }
        }

        public CameraStates Status
        {
            get { return _status; }
            // Status is not validated; any CameraStates value is stored and announced.
            set { _status = value;NotifyOfPropertyChange(() => Status); }
        }

        public bool IsPTZSupported
        {
            get { return _isPTZSupported; }
            set { _isPTZSupported = value; NotifyOfPropertyChange(() => IsPTZSupported); }
        }


        public Uri Source
        {
            get { return _source; }
            set
            {
                _source = value;
                NotifyOfPropertyChange(() => Source);
            }
        }

        /// <summary>
        /// Plain auto-property: unlike the others, assigning it raises no PropertyChanged.
        /// </summary>
        public bool IsAudio { get; set; }
    }
}
