/*
 * Reads a networked camera's capabilities over HTTP (model, API version, image resolutions and
 * formats, audio, PTZ) and can push one fixed audio configuration to it. GetProperties or
 * GetParameters loads an XML definition document into _data, and the getters then walk its nested
 * group and parameter elements. If a request throws WebException, useGetSetParamAPI becomes true
 * and stays true, so later getters read single values through getparam.cgi via GetLegacyProperty
 * instead. The audio getters fetch their own documents on every read, and all traffic goes through
 * one shared AxisRequestHandler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Axis.API.AxisRequest;

namespace Axis.API
{
    public class AxisAPI
    {
        /// <summary>
        /// Definition document from the last successful GetProperties or GetParameters call; while
        /// it is null, the non-legacy getters return null, 0 or false, except ModelName, which
        /// falls back to the legacy lookup.
        /// </summary>
        XDocument _data = null;
        /// <summary>
        /// Namespace taken from the root's xmlns attribute; every element lookup is qualified with
        /// it, because unqualified names would not match.
        /// </summary>
        XNamespace _xNamespace = null;
        /// <summary>
        /// Only ever set to true, never reset, so one failed request switches this instance to the
        /// legacy getparam lookups for good.
        /// </summary>
        bool useGetSetParamAPI = false;
        AxisRequest.AxisRequestHandler requestHandler = null;

        string _ipAddress;

        public AxisAPI(string ipAddress, string username, string password)
        {
            requestHandler = new AxisRequestHandler(ipAddress, username, password);
            _ipAddress = ipAddress;
        }

        public void GetProperties()
        {
            // With an empty address no request is made and _data stays null.
            if (!String.IsNullOrEmpty(_ipAddress))
            {
                try
                {
                    var result = requestHandler.Request(@"axis-cgi/param.cgi?action=listdefinitions&listformat=xmlschema&group=Properties");
                    _data = XDocument.Parse(result);
                    // Reading the namespace from the response keeps lookups working without
                    // knowing in advance which namespace the device uses.
                    _xNamespace = XNamespace.Get(_data.Root.Attribute("xmlns").Value);
                }
                catch (WebException)
                {
                    // Device does not support the properties api, use the backwards compatible 
                    // api for retrieving properties
                    useGetSetParamAPI = true;
                }
            }
        }

        /// <summary>
        /// Gets one value by name and strips the "name=" prefix. For example,
        /// "Properties.Image.Format" with a reply of "Properties.Image.Format=jpeg,h264" returns
        /// "jpeg,h264". A reply of just "Properties.Image.Format=", a reply for another name, or a
        /// WebException all give String.Empty.
        /// </summary>
        private string GetLegacyProperty(string property)
        {
            try
            {
                var result = requestHandler.Request(@"axis-cgi/admin/getparam.cgi?" + property);
                if (result.StartsWith(property + "=") && result.Length > property.Length + 1)
                {
                    return result.Substring(property.Length + 1);
                }
                else
                {
                    return String.Empty;
                }
            }
            catch (WebException)
            {
                return String.Empty;
            }
        }

        public string ModelName
        {
            get
            {
                if (useGetSetParamAPI || _data == null)
                {
                    return this.GetLegacyProperty("Brand.ProdShortName");
                }
                else
                {
                    return _data.Root.Element(_xNamespace + "model").Value;
                }
            }
        }

        public Boolean IsCameraSupported
        {
            get
            {
                // Each read of SupportedFormats repeats the lookup (in legacy mode, another HTTP
                // request). Contains matches whole list items, so "jpeg,h264" with version 3 gives
                // true, while version 2 gives false.
                return SupportedFormats != null && SupportedFormats.Contains("h264") && APIVersion >= 3;
            }
        }

        public int APIVersion
        {
            get
            {
                // Stays 0 when neither source is available. TryParse also leaves it 0 when the
                // legacy value is empty or not a number.
                int version = 0;
                if (useGetSetParamAPI)
                {
                    Int32.TryParse(this.GetLegacyProperty("Properties.API.HTTP.Version"), out version);
                }
                else if (_data != null)
                {
                    // Follows root, group, group, then the child group named "API", its first
                    // group child and the parameter named "Version", and converts that value
                    // attribute to an int.
                    version = Convert.ToInt32(_data.Root
                        .Element(_xNamespace + "group").Element(_xNamespace + "group").Elements(_xNamespace + "group")
                        .Where(x => x.Attribute("name").Value == "API").FirstOrDefault()
                        .Element(_xNamespace + "group").Elements(_xNamespace + "parameter")
                        .Where(x => x.Attribute("name").Value == "Version").FirstOrDefault().Attribute("value").Value);
                }
                return version;
            }
        }

        public List<string> SupportedResolutions
        {
            get
            {
                if (useGetSetParamAPI)
                {
                    // Split on an empty legacy reply yields a one-item list holding an empty
                    // string, not an empty list.
                    return GetLegacyProperty("Properties.Image.Resolution").Split(',').ToList();
                }
                else if (_data == null)
                {
                    return null;
                }
                else
                {
                    // Same path as APIVersion down to the group named "Image", then the
                    // "Resolution" parameter's comma-separated value.
                    return _data.Root
                        .Element(_xNamespace + "group").Element(_xNamespace + "group").Elements(_xNamespace + "group")
                        .Where(x => x.Attribute("name").Value == "Image").FirstOrDefault().Elements(_xNamespace + "parameter")
                        .Where(x => x.Attribute("name").Value == "Resolution").FirstOrDefault()
                        .Attribute("value").Value.Split(',').ToList();
                }
            }
        }
        public List<string> SupportedFormats
        {
            get
            {
                if (useGetSetParamAPI)
                {
                    return GetLegacyProperty("Properties.Image.Format").Split(',').ToList();
                }
                else if (_data == null)
                {
                    return null;
                }
                else
                {
                    // Uses the "Format" parameter of the "Image" group, so "jpeg,mjpeg,h264"
                    // becomes three entries.
                    return _data.Root
                        .Element(_xNamespace + "group").Element(_xNamespace + "group").Elements(_xNamespace + "group")
                        .Where(x => x.Attribute("name").Value == "Image").FirstOrDefault().Elements(_xNamespace + "parameter")
                        .Where(x => x.Attribute("name").Value == "Format").FirstOrDefault()
                        .Attribute("value").Value.Split(',').ToList();
                }
            }
        }

        public List<string> SupportedAudioFormats
        {
            get
            {
                if (useGetSetParamAPI)
                {
                    return GetLegacyProperty("Properties.Audio.Format").Split(',').ToList();
                }
                else if (_data == null)
                {
                    return null;
                }
                else
                {
                    // Uses the "Format" parameter of the "Audio" group in the properties document.
                    return _data.Root
                        .Element(_xNamespace + "group").Element(_xNamespace + "group").Elements(_xNamespace + "group")
                        .Where(x => x.Attribute("name").Value == "Audio").FirstOrDefault().Elements(_xNamespace + "parameter")
                        .Where(x => x.Attribute("name").Value == "Format").FirstOrDefault()
                        .Attribute("value").Value.Split(',').ToList();
                }
            }
        }

        public bool IsPTZSupported
        {
            get
            {
                if (useGetSetParamAPI)
                {
                    // The legacy check is a substring test, so any reply containing "yes" counts.
                    // The XML branch below needs the value to equal "yes" exactly.
                    return this.GetLegacyProperty("Properties.PTZ.PTZ").IndexOf("yes") != -1;
                }
                else
                {
                    bool ptz = false;
                    if (_data != null)
                    {
                        var group = _data.Root
                            .Element(_xNamespace + "group").Element(_xNamespace + "group").Elements(_xNamespace + "group")
                            .Where(x => x.Attribute("name").Value == "PTZ").FirstOrDefault();

                        // A missing PTZ group or parameter leaves ptz false.
                        if (group != null)
                        {
                            var parameter = group.Elements(_xNamespace + "parameter").Where(x => x.Attribute("name").Value == "PTZ").FirstOrDefault();

                            if (parameter != null)
                            {
                                ptz = parameter.Attribute("value").Value == "yes";
                            }
                        }
                    }

                    return ptz;
                }
            }
        }

        public bool IsAudioSupported
        {
            get
            {
                XDocument audioData = null;
                XNamespace audioNamespace = null;
                try 
	             {	        
		            // Each read sends a new request for the Audio group, even when legacy mode is
		            // already on.
		            var result = requestHandler.Request(@"axis-cgi/param.cgi?action=listdefinitions&listformat=xmlschema&group=Audio");
                    audioData = XDocument.Parse(result);
                    audioNamespace = XNamespace.Get(audioData.Root.Attribute("xmlns").Value);
	             }
	             catch (System.Net.WebException)
	             {
		            // Device does not support the properties api, use the backwards compatible 
                    // api for retrieving properties
                    useGetSetParamAPI = true;
                }

                if (useGetSetParamAPI)
                {
                    // Legacy mode is used when this request failed or an earlier call had already
                    // set the flag.
                    return this.GetLegacyProperty("Properties.Audio.Audio").IndexOf("yes") != -1;
                }
                else
                {
                    var result = false;
                    if (audioData == null)
                    {
                        return result;
                    }
                    // This document sits one level shallower than the properties document: root,
                    // group, then the group named "Audio".
                    var group = audioData.Root.Element(audioNamespace + "group").Elements(audioNamespace + "group")
                                .Where(x => x.Attribute("name").Value == "Audio").FirstOrDefault();
                    if (group != null)
                    {
                        var subgroup = group.Elements(audioNamespace + "group").Where(x => x.Attribute("name").Value == "A0").FirstOrDefault();
                        var parameter = subgroup.Elements(audioNamespace + "parameter").Where(a => a.Attribute("name").Value == "Enabled").FirstOrDefault();
                        // Reading this property can change the device: when A0's Enabled value is
                        // not "yes", it sends the audio update request.
                        if (parameter.Attribute("value").Value != "yes")
                        {
                            SetAudioParameters();
                        }
                    }
                    
                    // The result only reflects whether the Audio group exists; the outcome of the
                    // update request above is ignored.
                    return group != null;
                }
            }
        }

        public bool IsAudioConfigured
        {
            get
            {
                XDocument sourceData = null;
                XNamespace sourceNamespace = null;
                try
                {
                    // A WebException here sets the legacy flag, but this getter has no legacy path
                    // and returns false.
                    var result = requestHandler.Request(@"axis-cgi/param.cgi?action=listdefinitions&listformat=xmlschema&group=AudioSource");
                    sourceData = XDocument.Parse(result);
                    sourceNamespace = XNamespace.Get(sourceData.Root.Attribute("xmlns").Value);
                }
                catch (System.Net.WebException)
                {
                    // Device does not support the properties api, use the backwards compatible 
                    // api for retrieving properties
                    useGetSetParamAPI = true;
                }
                var audioSupported = false;
                if (sourceData != null)
                {
                    var audioSourceGroup = sourceData.Root.Element(sourceNamespace + "group").Elements(sourceNamespace + "group")
                        .Where(x => x.Attribute("name").Value == "AudioSource").FirstOrDefault();
                    var audioSource = audioSourceGroup == null ? null : audioSourceGroup
                        .Elements(sourceNamespace + "group")
                        .Where(x => x.Attribute("name").Value == "A0").FirstOrDefault();
                    // A missing AudioSource group or A0 subgroup means not configured.
                    if (audioSource == null)
                    {
                        return audioSupported;
                    }
                    var encoding = audioSource.Elements(sourceNamespace + "parameter")
                        .Where(x => x.Attribute("name").Value == "AudioEncoding").FirstOrDefault();
                    var input = audioSource.Elements(sourceNamespace + "parameter")
                        .Where(x => x.Attribute("name").Value == "InputType").FirstOrDefault();
                    var support = audioSource.Elements(sourceNamespace + "parameter")
                        .Where(x => x.Attribute("name").Value == "AudioSupport").FirstOrDefault();

                    // These are exactly the three values SetAudioParameters writes, so this
                    // reports whether that configuration is in place.
                    if (encoding.Attribute("value").Value == "g711" &&
                        input.Attribute("value").Value == "mic" &&
                        support.Attribute("value").Value == "yes")
                    {
                        return true;
                    }
                }
                return audioSupported;
            }
        }

        /// <summary>
        /// Like GetProperties, but it requests every group and does not check the address first,
        /// replacing _data with the full definition list.
        /// </summary>
        public void GetParameters()
        {
            try
            {
                var result = requestHandler.Request(@"axis-cgi/param.cgi?action=listdefinitions&listformat=xmlschema");
                _data = XDocument.Parse(result);
                _xNamespace = XNamespace.Get(_data.Root.Attribute("xmlns").Value);
            }
            catch (System.Net.WebException)
            {
                // Device does not support the properties api, use the backwards compatible 
                // api for retrieving properties
                useGetSetParamAPI = true;
            }
        }

        public bool SetAudioParameters()
        {
            try
            {
                // Sends all four settings in one update request, and success means the reply body,
                // lowercased, equals "ok". A WebException sets the legacy flag and returns false;
                // other exceptions propagate.
                return requestHandler.Request(@"axis-cgi/param.cgi?action=update" +
                                                  @"&AudioSource.A0.AudioSupport=yes" +
                                                  @"&Audio.A0.Enabled=yes" +
                                                  @"&AudioSource.A0.AudioEncoding=g711" +
                                                  @"&AudioSource.A0.InputType=mic").ToLower() == "ok"; 
            }
            catch (System.Net.WebException)
            {
                useGetSetParamAPI = true;
            }
            return false;
            
        }
    }
}
