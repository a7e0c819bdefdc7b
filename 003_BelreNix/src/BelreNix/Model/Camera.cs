/*
 * Bindable camera description for the UI. Each settable property stores its backing field and
 * raises a Caliburn.Micro change notification, so bound views refresh. CameraManagementUrl holds a
 * template whose "{ip}" placeholder is filled from CameraIP each time it is read.
 * IsManagementEnabled is derived from that result, so setting the URL also raises
 * IsManagementEnabled's notification. IsAudio is an auto-property and raises no notification.
 */
using Caliburn.Micro;
using System;
using System.Net;

namespace BelreNix.Model
{
    /// <summary>
    /// PropertyChangedBase supplies NotifyOfPropertyChange, which every setter below uses except
    /// IsAudio's.
    /// </summary>
    public class Camera:PropertyChangedBase
    {
        /*Camera id*/
        private int _id;

        /*Camera name*/
        private string _name;

        /*Camera brand name*/
        private string _brandName;

        /*Camera model*/
        private string _cameraType;

        /*Camera ip address*/
        private IPAddress _cameraIP;

        /*UserName for Camera login*/
        private string _cameraUserName;

        /*Password for Camera Login*/
        private string _cameraPassword;

        /*URL to access camera management page*/
        private string _cameraManagementUrl;

        /*Status of the Camera*/
        private CameraStates _status;

        /*Indicates if the camera is PTZ Camera or not*/
        private bool _isPTZSupported;

        /* URI to fetch the video snapshot for the camera*/
        private Uri _source;

        /// <summary>
        /// Empty constructor: fields keep their defaults (null references, Id 0, false flag,
        /// default CameraStates) until set.
        /// </summary>
        public Camera()
        {
        }

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                NotifyOfPropertyChange(() => Id);
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                NotifyOfPropertyChange(() => Name);
            }
        }

        public string BrandName
        {
            get
            {
                return _brandName;
            }
            set
            {
                _brandName = value;
                NotifyOfPropertyChange(() => BrandName);
            }
        }


        public string CameraType
        {
            get
            {
                return _cameraType;
            }
            set
            {
                _cameraType = value;
                NotifyOfPropertyChange(() => CameraType);
            }
        }

        public IPAddress CameraIP
        {
            get
            {
                return _cameraIP;
            }
            set
            {
                _cameraIP = value;
                // CameraManagementUrl also reads this field, but only its own setter raises its
                // change notice.
                NotifyOfPropertyChange(() => CameraIP);
            }
        }

        public string CameraUserName
        {
            get
            {
                return _cameraUserName;
            }
            set
            {
                _cameraUserName = value;
                NotifyOfPropertyChange(() => CameraUserName);
            }
        }

        public string CameraPassword
        {
            get
            {
                return _cameraPassword;
            }
            set
            {
                _cameraPassword = value;
                NotifyOfPropertyChange(() => CameraPassword);
            }
        }

        public string CameraManagementUrl
        {
            get
            {
                // Returns the stored template unchanged when CameraIP is null or the template is
                // null or empty. Otherwise every "{ip}" is replaced, so a template "x{ip}y"
                // becomes "x" + CameraIP.ToString() + "y".
                var url = _cameraManagementUrl;
                if (_cameraIP != null && !string.IsNullOrEmpty(url))
                {
                    url = _cameraManagementUrl.Replace("{ip}", _cameraIP.ToString());

                }
                return url;
            }
            set
            {
                this._cameraManagementUrl = value;
                NotifyOfPropertyChange(() => CameraManagementUrl);
                // IsManagementEnabled has no setter and is computed from this URL, so its change
                // notice has to be raised here.
                NotifyOfPropertyChange(() => IsManagementEnabled);
            }
        }
        /// <summary>
        /// Reads the substituted URL: true for any non-empty result, false for a null or empty
        /// template. The IP substitution is only applied to a non-empty template, so it cannot
        /// change the outcome.
        /// </summary>
        public bool IsManagementEnabled
        {
            get
            {
                if (!string.IsNullOrEmpty(CameraManagementUrl))
                {
                    return true;
                }
                return false;
            }
        }

        public CameraStates Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
                NotifyOfPropertyChange(() => Status);
            }
        }

        public bool IsPTZSupported
        {
            get
            {
                return _isPTZSupported;
            }
            set
            {
                _isPTZSupported = value;
                NotifyOfPropertyChange(() => IsPTZSupported);
            }
        }

        public Uri Source
        {
            get
            {
                return _source;
            }
            set
            {
                _source = value;
                NotifyOfPropertyChange(() => Source);
            }
        }

        /// <summary>
        /// Unlike the other properties, changing this raises no PropertyChanged event.
        /// </summary>
        public bool IsAudio { get; set; }
    }
}
