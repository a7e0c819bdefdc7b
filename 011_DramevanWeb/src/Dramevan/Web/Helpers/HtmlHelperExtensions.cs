/*
 * Supplies view helpers for role and license checks, device-count limits, localized labels and
 * tooltips, disk-space and notification markup, and small HTML builders. Most members ignore the
 * HtmlHelper they extend and read request or site state directly from HttpContext.Current,
 * SiteConfiguration or the Unity container in Bootstrapper. InitParams gathers flags from several
 * of these helpers into one key=value string for client script. The PTZ camera list is a static
 * field that stays empty until LoadPTZCameraBlackList runs. Localized lookups first copy the
 * "lang" cookie into the current thread's cultures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Threading;
using System.Web;
using System.Web.Routing;
using Unity;
using System.Globalization;
using Dramevan.Repositories.Interfaces;
using Dramevan.Poco;
using Dramevan.Shared;
using Dramevan.Repositories;
using Dramevan.Web.Model;
using Dramevan.Web.Controllers;
using System.Resources;
using System.Reflection;
using System.Xml.Linq;
using System.IO;
using System.Collections;
namespace Dramevan.Web.Helpers
{
    /// <summary>
    /// Static extension class whose only state shared between calls is the resource manager and the
    /// PTZ camera list string.
    /// </summary>
    public static class HtmlHelperExtensions
    {

        /// <summary>
        /// Shared by LookupTooltip, GetLabel and ResourceBasedValidationSummary. GetString resolves
        /// against the thread's UI culture at call time and returns null for a missing key, so
        /// callers that need the user's language set the thread culture first.
        /// </summary>
        static ResourceManager _rm = new ResourceManager("Dramevan.Shared.AppResources", typeof(Dramevan.Shared.AppResources).Assembly);

        #region Simulation tool functions

        /// <summary>
        /// Reflects the site-wide SiteConfiguration flag, so every request on this server gets the
        /// same answer.
        /// </summary>
        public static bool IsSimViewer(this HtmlHelper html)
        {
            return SiteConfiguration.IsSimViewer;
        }

        /// <summary>
        /// If the sim viewer should be treated as a mobile sim viewer.
        /// Implies IsSimViewer, always to double check.
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        public static bool IsSimViewMobile(this HtmlHelper html)
        {
            return SiteConfiguration.IsSimViewer && SiteConfiguration.SimViewerType == SimViewerType.Mobile;
        }

        public static string ProductName(this HtmlHelper html)
        {
            return SiteConfiguration.ProductName;
        }

        /// <summary>
        /// True only for an authenticated user in the "Administrator" role. It needs
        /// HttpContext.Current, so it only works on a request thread. Instructors are not included
        /// here, but InitParams ORs both roles into its isUserAdmin flag.
        /// </summary>
        public static bool IsUserAdmin(this HtmlHelper html)
        {
            bool result = false;
            if (HttpContext.Current.User.Identity.IsAuthenticated &&
                HttpContext.Current.User.IsInRole("Administrator"))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Same check for the "Instructor" role. InitParams and IsDeleteAvailable treat an
        /// instructor like an administrator.
        /// </summary>
        public static bool IsUserInstructor(this HtmlHelper html)
        {
            bool result = false;
            if (HttpContext.Current.User.Identity.IsAuthenticated &&
                HttpContext.Current.User.IsInRole("Instructor"))
            {
                result = true;
            }
            return result;
        }

        public static bool IsLicensed(this HtmlHelper html)
        {
            return LicenseHelper.IsLicensed;
        }

        /// <summary>
        /// Pack parameters into key-value pairs, which are then initialized as singleton instances
        /// NB, this method must never be changed without changing the DecodeParams function
        /// in clientcomm.js
        /// </summary>
        /// <returns></returns>
        public static string InitParams(this HtmlHelper html, bool clearExternalLicense = false)
        {
            // Clearing happens before ExternalLicense is read, so the value used below already
            // reflects the clear.
            if (clearExternalLicense)
            {
                LicenseHelper.ClearExternalLicense();
            }

            int extLicense = LicenseHelper.ExternalLicense;
            // && binds tighter than ||, so this evaluates as (IsLicensed && extLicense == -1) ||
            // extLicense == 2. With -1 the server license decides, 2 gives true whatever the
            // server license says, and any other value gives false.
            bool IsLicensed = LicenseHelper.IsLicensed && extLicense == -1 || extLicense == 2;

            // Check if there are cookies with language set            
            string usedLang = "en";
            // A missing cookie and an empty cookie value both leave the default "en"; any other
            // value is passed on unchanged.
            if (HttpContext.Current.Request.Cookies["lang"] != null)
            {
                usedLang = (string.IsNullOrEmpty(HttpContext.Current.Request.Cookies["lang"].Value)
                    ? "en"
                    : HttpContext.Current.Request.Cookies["lang"].Value);
            }

            StringBuilder str = new StringBuilder();

            // Produces text such as
            // "isUserAdmin=True,isLicensed=False,...,lang=en,startInConfiguration=False", with
            // booleans in .NET "True"/"False" casing and values appended as they are. PTZBlackList
            // is empty until LoadPTZCameraBlackList has run, and it is then sent as
            // "InvalidValue_PTZBlackList".
            AddInitParams(str, new[] { new Tuple<string, string>("isUserAdmin", (IsUserAdmin(html) || IsUserInstructor(html)).ToString()),
                               new Tuple<string, string>("isLicensed", IsLicensed.ToString()),
                               new Tuple<string, string>("isSimViewer", IsSimViewer(html).ToString()),
                               new Tuple<string, string>("enableCPRData", SiteConfiguration.EnableCPRdata.ToString()),
                               new Tuple<string, string>("PTZBlackList", PTZCameraBlackList),
                               new Tuple<string, string>("showDiagnostics", SiteConfiguration.ShowDiagnostics.ToString()),
                               new Tuple<string, string>("enableDelete", IsDeleteAvailable()),
                               new Tuple<string, string>("username", HttpContext.Current.User.Identity.Name),
                               new Tuple<string, string>("hostname", Environment.MachineName),
                               new Tuple<string, string>("enableLog", SiteConfiguration.EnableLog.ToString()),
                               new Tuple<string, string>("lang", usedLang),
                               new Tuple<string, string>("startInConfiguration", StartupInfo.NavigateToConfiguration.ToString()) });
            return str.ToString();
        }

        /// <summary>
        /// Returns the strings "True" or "False" to match the bool.ToString form of the other
        /// values. A sim viewer never allows deletion, even for administrators; otherwise either
        /// role allows it.
        /// </summary>
        private static string IsDeleteAvailable()
        {
            string enable = "False";
            if (SiteConfiguration.IsSimViewer)
            {
                enable = "False";
            }
            else if (HttpContext.Current.User.IsInRole("Administrator") ||
                HttpContext.Current.User.IsInRole("Instructor"))
            {
                enable = "True";
            }
            else
            {
                enable = "False";
            }
            return enable;
        }

        /// <summary>
        /// Writes key=value pairs joined by commas, with no trailing comma. For example, pairs
        /// (a,1) and (b,2) give "a=1,b=2", and an empty array appends nothing.
        /// </summary>
        private static void AddInitParams(StringBuilder s, Tuple<string, string>[] parms)
        {
            for (int i = 0; i < parms.Length; i++)
            {
                s.Append(EnsureStringKey(parms[i]));

                s.Append("=");

                s.Append(EnsureStringValue(parms[i]));
                if (i < parms.Length - 1)
                {
                    s.Append(",");
                }
            }
        }

        /// <summary>
        /// A null or empty key becomes "InvalidKey", so every pair still has a name.
        /// </summary>
        private static string EnsureStringKey(Tuple<string, string> s)
        {
            if (string.IsNullOrEmpty(s.Item1))
            { return "InvalidKey"; }
            return s.Item1;
        }

        /// <summary>
        /// A null or empty value becomes "InvalidValue_" plus the key. For example, an empty
        /// username yields "username=InvalidValue_username", so no pair is ever sent with an empty
        /// value.
        /// </summary>
        private static string EnsureStringValue(Tuple<string, string> s)
        {
            if (string.IsNullOrEmpty(s.Item2))
            { return "InvalidValue_" + EnsureStringKey(s); }
            return s.Item2;
        }

        /// <summary>
        /// Process-wide. It is written only by LoadPTZCameraBlackList and read by every request
        /// through PTZCameraBlackList and InitParams. Each load replaces the whole string in a
        /// single assignment.
        /// </summary>
        static string ptzCameraBlackList = "";

        /// <summary>
        /// The return string is delimited by a carriage return
        /// </summary>
        public static string PTZCameraBlackList
        {
           // Returns whatever LoadPTZCameraBlackList last stored, with entries separated by the
           // vertical-tab character '\x000B'. Before any load it is empty.
           get
           {
               return ptzCameraBlackList;
           }
        }

        /// <summary>
        /// Reads ptzcamerablacklist.xml from the AppDomain's DataDirectory and collects the type
        /// attribute of every camera element under the root, skipping camera elements that have
        /// none. Any failure, such as a missing DataDirectory or a missing or malformed file, is
        /// logged. The value collected so far, possibly empty, still replaces the previous list.
        /// </summary>
        public static void LoadPTZCameraBlackList()
        {
            string result = "";
            try
            {
                var result_array =
                    from camera_node in XDocument.Load(Path.Combine(AppDomain.CurrentDomain.GetData("DataDirectory").ToString(), "ptzcamerablacklist.xml")).Elements().Descendants("camera")
                    where camera_node.Attribute("type") != null
                    select camera_node.Attribute("type").Value;

                foreach (string s in result_array)
                {
                    // The separator goes before every entry except the first. For example, cameras
                    // typed A and B give "A", then '\x000B', then "B", with no leading or trailing
                    // separator.
                    if (!String.IsNullOrEmpty(result))
                        result += '\x000B';
                    result += s;
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so callers never fail because of the list file.
                LoggerManager.LogException(ex);
            }
            ptzCameraBlackList = result;
        }


        /// <summary>
        /// True when the resolved simulation manager exposes a non-null SessionInfo. A null manager
        /// is treated as no session.
        /// </summary>
        public static bool IsSessionActive(this HtmlHelper html)
        {
            ISimulationManager sim = Bootstrapper.Container.Resolve<ISimulationManager>();
            if (sim == null)
            {
                return false;
            }

            bool result = false;
            SessionInfo currentSessionInfo = sim.SessionInfo;
            if (currentSessionInfo != null)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Unlike IsSessionActive, there is no null check here; it relies on the container
        /// returning a manager.
        /// </summary>
        public static bool IsRecording(this HtmlHelper html)
        {
            var sim = Bootstrapper.Container.Resolve<ISimulationManager>();

            return sim.IsRecording;
        }

        /// <summary>
        /// Could set if commenting is enabled. Default is false.
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        public static bool IsCommentingEnabled(this HtmlHelper html)
        {
            // Reads only the first ServerConfig row, and with no row commenting stays off. Each
            // call resolves a unit of work and queries the repository again.
            bool enableComments = false;
            var _uow = Bootstrapper.Container.Resolve<IUnitOfWork>();
            var config = _uow.ServerConfig.Get().FirstOrDefault();
            if (config != null)
            {
                enableComments = config.EnableComments;
            }
            return enableComments;
        }

        /// <summary>
        /// Same first-row rule as IsCommentingEnabled, defaulting to false when no configuration
        /// row exists.
        /// </summary>
        public static bool IsAudioCaptureEnabled(this HtmlHelper html)
        {
            bool isAudioCaptureEnabled = false;
            var _uow = Bootstrapper.Container.Resolve<IUnitOfWork>();
            var config = _uow.ServerConfig.Get().FirstOrDefault();
            if (config != null)
            {
                isAudioCaptureEnabled = config.EnableAudioCapture;
            }

            return isAudioCaptureEnabled;
        }

        /// <summary>
        /// Counts active, non-deleted devices whose lower-cased "type" property is anything other
        /// than "mic". Each device must carry a "type" property, or FirstOrDefault yields null and
        /// reading Value throws. A mobile sim viewer and a normal server allow adding while the
        /// count is below 4, a non-mobile sim viewer while it is below 3. For example, three such
        /// devices on a non-mobile sim viewer give false.
        /// </summary>
        public static bool IsMoreImageSourcesAllowed(this HtmlHelper html)
        {
            var _uow = Bootstrapper.Container.Resolve<IUnitOfWork>();
            var devices = _uow.Device.Get(x => x.Active == true && x.Deleted == false, null, "DeviceProperties").ToList();
            if (SiteConfiguration.IsSimViewer)
            {
                if (SiteConfiguration.SimViewerType == SimViewerType.Mobile)
                {
                    return devices
                    .Where(device => device.Active && device.DeviceProperties.Where(x => x.Tag == "type").FirstOrDefault().Value.ToLower() != "mic").ToArray()
                    .Count() < 4; //Actually means 3 but includes the extra header at the top
                }
                return devices
                    .Where(device => device.Active && device.DeviceProperties.Where(x => x.Tag == "type").FirstOrDefault().Value.ToLower() != "mic").ToArray()
                    .Count() < 3; //Actually means 2 but includes the extra header at the top
            }

            return devices
                    .Where(device => device.Active && device.DeviceProperties.Where(x => x.Tag == "type").FirstOrDefault().Value.ToLower() != "mic").ToArray()
                    .Count() < 4; //Actually means 3 but includes the extra header at the top
        }
        /// <summary>
        /// Returns the attribute text disabled="disabled" while recording and an empty string
        /// otherwise, for placement inside an element tag.
        /// </summary>
        public static string GetDisabled(this HtmlHelper html, bool isRecording)
        {
            if (isRecording == false)
            {
                return "";
            }

            return "disabled=\"disabled\"";
        }

        /// <summary>
        /// True only while no active device has type "mic" (compared case-insensitively), so at
        /// most one microphone can be added. It needs the same "type" property as
        /// IsMoreImageSourcesAllowed.
        /// </summary>
        public static bool IsMoreSoundSourcesAllowed(this HtmlHelper html)
        {
            var _uow = Bootstrapper.Container.Resolve<IUnitOfWork>();   
             return _uow.Device.Get(x => x.Active == true && x.Deleted == false, null, "DeviceProperties").ToList()
                .Where(device => device.Active && device.DeviceProperties.Where(x => x.Tag == "type").FirstOrDefault().Value.ToLower() == "mic").ToArray()
                .Count() < 1;
        }

        /// <summary>
        /// Same single-device rule, applied to type "audiocapture".
        /// </summary>
        public static bool IsMoreAudioCaptureSourcesAllowed(this HtmlHelper html)
        {
            var _uow = Bootstrapper.Container.Resolve<IUnitOfWork>();
            return _uow.Device.Get(x => x.Active == true && x.Deleted == false, null, "DeviceProperties").ToList()
               .Where(device => device.Active && device.DeviceProperties.Where(x => x.Tag == "type").FirstOrDefault().Value.ToLower() == "audiocapture").ToArray()
               .Count() < 1;
        }

        /// <summary>
        /// Matches any lower-cased type ending in "pm", which covers both "pm" and "unifiedpm".
        /// Adding is allowed while fewer than two such devices exist.
        /// </summary>
        public static bool PatientMonitorAllowed(this HtmlHelper html)
        {
            var _uow = Bootstrapper.Container.Resolve<IUnitOfWork>();
            return _uow.Device.Get(x => x.Active == true && x.Deleted == false, null, "DeviceProperties").ToList().Where(device => device.Active && device.DeviceProperties.Where(x => x.Tag == "type")
                .FirstOrDefault().Value.ToLower().EndsWith("pm")).ToArray()
                .Count() < 2;
        }

        /// <summary>
        /// Webcam limits: a mobile sim viewer allows adding while fewer than 3 exist, a non-mobile
        /// sim viewer only when none exist, and a normal server while fewer than 4 exist. For
        /// example, one webcam on a non-mobile sim viewer gives 1 &lt; 1, which is false.
        /// </summary>
        public static bool USBCameraAllowed(this HtmlHelper html)
        {
            var _uow = Bootstrapper.Container.Resolve<IUnitOfWork>();
            var devices = _uow.Device.Get(x => x.Active == true && x.Deleted == false, null, "DeviceProperties").ToList();

            if (SiteConfiguration.IsSimViewer)
            {
                if (SiteConfiguration.SimViewerType == SimViewerType.Mobile)
                {
                    return devices.Where(device => device.Active && device.DeviceProperties.Where(x => x.Tag == "type")
                    .FirstOrDefault().Value.ToLower() == "webcam").ToArray()
                    .Count() < 3; //-> 2 devices + header
                }
                return devices.Where(device => device.Active && device.DeviceProperties.Where(x => x.Tag == "type")
                    .FirstOrDefault().Value.ToLower() == "webcam").ToArray()
                    .Count() < 1;
            }

            return devices.Where(device => device.Active && device.DeviceProperties.Where(x => x.Tag == "type")
                .FirstOrDefault().Value.ToLower() == "webcam").ToArray()
                .Count() < 4;
        }

        /// <summary>
        /// Delegates to the static DeviceFinderController.HasCustomDevices.
        /// </summary>
        public static bool HasCustomDevices(this HtmlHelper html)
        {
            return DeviceFinderController.HasCustomDevices();
        }


        #endregion

        /// <summary>
        /// Sets the thread cultures from the "lang" cookie before the lookup, so the text comes
        /// back in the user's language. Returns null when the key has no resource.
        /// </summary>
        internal static string LookupTooltip(string text)
        {
            SetCurrentUserCulture();            

            return _rm.GetString(text);
        }

        public static string GetTooltip(this HtmlHelper html, string key)
        {
            return LookupTooltip(key);
        }

        /// <summary>
        /// Returns an anonymous object for an htmlAttributes parameter: just a title normally, plus
        /// class "disabled" when disabled. The title is null when the key has no resource.
        /// </summary>
        public static object GetTooltip(this HtmlHelper html, string key, bool disabled, ICollection<DeviceProperty> properties)
        {
            object result;

            string tooltip = GetTooltip(html, key);
            if (disabled)
            {
                result = new { title = tooltip, @class = "disabled" };
            }
            else
            {
                result = new { title = tooltip };
            }
            return result;
        }

        public static string AbsoluteAction(this UrlHelper url, string action, string controller)
        {
            Uri requestUrl = url.RequestContext.HttpContext.Request.Url;
            return string.Format("{0}://{1}{2}",
                requestUrl.Scheme, requestUrl.Authority, url.Action(action, controller));
        }

        /// <summary>
        /// Matching is case-sensitive: "RTSP" is mapped, but "rtsp" is returned unchanged, as is
        /// any unknown key.
        /// </summary>
        public static string GetTranslation(this HtmlHelper html, string key)
        {
            // List of tranlations which is used in the client
            switch (key)
            {
                case "RTSP":
                    return "IP Camera";
                case "PM":
                    return "Legacy Patient Monitor";
                case "UNIFIEDPM":
                    return "Zalrevel Patient Monitor";
                case "HikVision":
                    return "Analog Camera";
                default:
                    return key;
            }
        }

        /// <summary>
        /// Builds a JSON object rather than an array, quoting every value as a string and inserting
        /// keys and values verbatim. For example, [("a","1"),("b","2")] gives {"a":"1","b":"2"}.
        /// </summary>
        public static string ToJSONArray(this List<Tuple<string, string>> values)
        {
            var sb = new StringBuilder();
            sb.Append("{");

            foreach (var tuple in values)
            {
                sb.Append('"');
                sb.Append(tuple.Item1);
                sb.Append('"');
                sb.Append(':');
                sb.Append('"');
                sb.Append(tuple.Item2);
                sb.Append('"');
                sb.Append(',');
            }
            // Remove trailing ','
            if (sb.Length > 1)
            {
                // Runs only when at least one pair was written. An empty list keeps just "{" and
                // ends as "{}".
                sb.Remove(sb.Length - 1, 1);
            }
            sb.Append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Copies a non-empty "lang" cookie into both the UI culture, used for resource lookup, and
        /// the formatting culture of the current thread. Comparing names first avoids building a
        /// CultureInfo when the culture is already set. An unknown culture name makes the
        /// CultureInfo constructor throw CultureNotFoundException.
        /// </summary>
        private static void SetCurrentUserCulture()
        {
            HttpCookie langCookie = HttpContext.Current.Request.Cookies["lang"];
            if (langCookie != null && !String.IsNullOrEmpty(langCookie.Value))
            {
                string lang = langCookie.Value;
                if (lang != Thread.CurrentThread.CurrentUICulture.Name)
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
                }
                if (lang != Thread.CurrentThread.CurrentCulture.Name)
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(lang);
                }
            }
        }

        /// <summary>
        /// Intended for a using block: inside it, templated and For helpers prefix field names with
        /// htmlFieldPrefix, and disposal restores the earlier prefix. Nested scopes therefore
        /// unwind in reverse order.
        /// </summary>
        public static IDisposable BeginHtmlFieldPrefixScope(this HtmlHelper html, string htmlFieldPrefix)
        {
            return new HtmlFieldPrefixScope(html.ViewData.TemplateInfo, htmlFieldPrefix);
        }

        /// <summary>
        /// Captures the prior prefix at construction. Disposing twice is harmless because it just
        /// writes the same saved value again.
        /// </summary>
        private class HtmlFieldPrefixScope : IDisposable
        {
            private readonly TemplateInfo templateInfo;
            private readonly string previousHtmlFieldPrefix;

            public HtmlFieldPrefixScope(TemplateInfo templateInfo, string htmlFieldPrefix)
            {
                this.templateInfo = templateInfo;

                previousHtmlFieldPrefix = templateInfo.HtmlFieldPrefix;
                templateInfo.HtmlFieldPrefix = htmlFieldPrefix;
            }

            public void Dispose()
            {
                templateInfo.HtmlFieldPrefix = previousHtmlFieldPrefix;
            }
        }

        /// <summary>
        /// Unlike SetCurrentUserCulture, this compares CultureInfo objects and sets both thread
        /// cultures together, and only when the cookie culture differs from the current UI culture.
        /// </summary>
        public static void SetResourceCulture(this HtmlHelper htmlHelper)
        {
            HttpCookie langCookie = HttpContext.Current.Request.Cookies["lang"];
            if (langCookie != null && !String.IsNullOrEmpty(langCookie.Value))
            {
                var previousCulture = Thread.CurrentThread.CurrentUICulture;
                var newCulture = new CultureInfo(langCookie.Value);
                if (!previousCulture.Equals(newCulture))
                {
                    AppResources.Culture = null;
                    Thread.CurrentThread.CurrentUICulture = newCulture;
                    Thread.CurrentThread.CurrentCulture = newCulture;
                }
            }
        }

        /// <summary>
        /// The message comes from the resource table in the thread's current UI culture; the
        /// culture is not set from the cookie here, and a missing key passes null as the message.
        /// </summary>
        public static MvcHtmlString ResourceBasedValidationSummary(this HtmlHelper htmlHelper, bool excludePropertyErrors, string messageKey)
        {
            var validationMessage = _rm.GetString(messageKey);
            return htmlHelper.ValidationSummary(excludePropertyErrors, validationMessage);
        }

        /// <summary>
        /// The shorthand overloads all end in the eight-parameter ActionImage. This one passes
        /// empty text and no route values or attributes.
        /// </summary>
        public static MvcHtmlString ActionImage(this HtmlHelper html, string action, string controllername, string imagePath, string alt)
        {
            return ActionImage(html, action, controllername, imagePath, alt, string.Empty);
        }

        public static MvcHtmlString ActionImage(this HtmlHelper html, string action, string controllername, object htmlAttributes, string imagePath, string alt, string text)
        {
            return ActionImage(html, action, controllername, null, htmlAttributes, imagePath, alt, text);
        }

        public static MvcHtmlString ActionImage(this HtmlHelper html, string action, string controllername, string imagePath, string alt, string text)
        {
            return ActionImage(html, action, controllername, null, null, imagePath, alt, text);
        }

        /// <summary>
        /// Produces an anchor wrapping a self-closing img followed by a space and the text.
        /// imagePath may be app-relative ("~/...") because url.Content resolves it. The text is
        /// inserted as raw HTML, and the space is added even when the text is empty.
        /// </summary>
        public static MvcHtmlString ActionImage(this HtmlHelper html, string action, string controllername, object routeValues, object htmlAttributes, string imagePath, string alt, string text)
        {
            var url = new UrlHelper(html.ViewContext.RequestContext);

            // create the image tag
            var imageBuiler = new TagBuilder("img");

            imageBuiler.MergeAttribute("src", url.Content(imagePath));
            imageBuiler.MergeAttribute("alt", alt);
            var imgHtml = imageBuiler.ToString(TagRenderMode.SelfClosing);

            // Add anchor text, space and img html
            imgHtml = imgHtml + " " + text;

            var anchorBuilder = new TagBuilder("a"); // Build the <a> tag
            anchorBuilder.MergeAttribute("href", url.Action(action, controllername, routeValues));
            // MergeAttributes does not overwrite by default, so an href in htmlAttributes is
            // ignored in favour of the action URL set above.
            anchorBuilder.MergeAttributes(HtmlHelper.AnonymousObjectToHtmlAttributes(htmlAttributes));
            anchorBuilder.InnerHtml = imgHtml; // include the <img/> tag inside

            return MvcHtmlString.Create(anchorBuilder.ToString(TagRenderMode.Normal));
        }

        /// <summary>
        /// With activeOnly, only active, non-deleted devices are returned; otherwise inactive ones
        /// are included too. Deleted devices are never returned.
        /// </summary>
        public static List<Device> GetDevices(this HtmlHelper html, bool activeOnly = false)
        {
            var _uow = Bootstrapper.Container.Resolve<IUnitOfWork>();
            List<Device> result;

            if (activeOnly)
            {
                result = _uow.Device.Get(x => x.Active == true && x.Deleted == false, null, "DeviceProperties").ToList();
            }
            else
            {
                result = _uow.Device.Get(x => x.Deleted == false, null, "DeviceProperties").ToList();
            }

            return result;
        }


        /// <summary>
        /// Returns space-separated CSS classes. An active device gets "deviceRecording" while
        /// recording and its type class otherwise. An inactive device gets "opacity" plus its type
        /// class: an inactive webcam gives "opacity camera", and one with an unlisted type gives
        /// "opacity ".
        /// </summary>
        public static MvcHtmlString GetDeviceStatus(this HtmlHelper html, Device device)
        {
            var simulationManager = Bootstrapper.Container.Resolve<ISimulationManager>();
            var result = new StringBuilder();

            if (device.Active)
            {
                if (simulationManager.IsRecording)
                {
                    result.Append("deviceRecording");
                }
                else
                {
                    result.Append(GetCssClassType(device));
                }

            }
            else
            {
                result.Append("opacity");
                result.Append(" " + GetCssClassType(device));
            }

            return MvcHtmlString.Create(result.ToString());
        }

        /// <summary>
        /// Maps the "type" property, compared case-insensitively, to one of the class groups
        /// camera, mic or patientmonitor. A missing property or an unlisted type gives an empty
        /// string.
        /// </summary>
        private static string GetCssClassType(Device device)
        {
            var result = new StringBuilder();
            var typeProp = device.DeviceProperties.Where(x => x.Tag.Equals("type")).FirstOrDefault();
            if (typeProp != null)
            {
                switch (typeProp.Value.ToLowerInvariant())
                {
                    case "rtsp":
                    case "webcam":
                    case "hikvision":
                        result.Append("camera");
                        break;
                    case "mic":
                    case "audiocapture":
                        result.Append("mic");
                        break;
                    case "pm":
                    case "unifiedpm":
                        result.Append("patientmonitor");
                        break;
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// Renders one radio button per item, each wrapped in a div with class RadioButton and
        /// followed by its label. The input id is PropertyName_Value; for example, property Gender
        /// with value F gives "Gender_F". A null list renders an empty string.
        /// </summary>
        public static MvcHtmlString RadioButtonForSelectList<TModel, TProperty>(this HtmlHelper<TModel> htmlHelper,
                                                  Expression<Func<TModel, TProperty>> expression,
                                                  IEnumerable<SelectListItem> listOfValues)
        {
            var metaData = ModelMetadata.FromLambdaExpression(expression, htmlHelper.ViewData);

            var sb = new StringBuilder();

            if (listOfValues != null)
            {
                // Create a radio button for each item in the list 
                foreach (SelectListItem item in listOfValues)
                {
                    // Generate an ID to be given to the radio button field
                    var id = string.Format("{0}_{1}", metaData.PropertyName, item.Value);

                    // Create and populate a radio button using the existing html helpers
                    var label = htmlHelper.Label(HttpUtility.HtmlEncode(item.Text));
                    string radio = string.Empty;

                    // Is item first in list
                    if (item == listOfValues.First())
                    {
                        // The first item, matched by reference against listOfValues.First(), also
                        // gets a checked attribute.
                        radio = htmlHelper.RadioButtonFor(expression, item.Value, new { id = id, @checked = "" }).ToHtmlString();
                    }
                    else
                    {
                        radio = htmlHelper.RadioButtonFor(expression, item.Value, new { id = id }).ToHtmlString();
                    }

                    sb.AppendFormat(@"<div class=""RadioButton"">{0}{1}</div>", radio, label);
                }
            }
            return MvcHtmlString.Create(sb.ToString());
        }

        /// <summary>
        /// Looks the key up in the cookie's culture and falls back to the key itself when no
        /// resource exists. The text is emitted without HTML encoding.
        /// </summary>
        public static MvcHtmlString GetLabel(this HtmlHelper html, string key)
        {
            SetCurrentUserCulture();

            string s = _rm.GetString(key);
            if (s == null)
            {
                s = key;
            }
            return MvcHtmlString.Create(s);
        }
        /// <summary>
        /// ["a","b","c"] gives "a, b, c", and an empty array gives "". Entries are not
        /// HTML-encoded.
        /// </summary>
        public static MvcHtmlString CollectionCommaSeparated(this HtmlHelper html, string[] strings)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var s in strings)
            {
                sb.Append(s);
                sb.Append(", ");
            }
            // remove last space and comma
            if (sb.Length >= 2)
            {
                // Drops the final ", " left by the loop.
                sb.Remove(sb.Length - 2, 2);
            }

            return MvcHtmlString.Create(sb.ToString());
        }

        /// <summary>
        /// Returns the bytes available to the current user on the drive that holds the configured
        /// working directory; only the root of that path is used.
        /// </summary>
        public static long GetAvailableFreeSpace(this HtmlHelper html)
        {
            IUnitOfWork _uow = Bootstrapper.Container.Resolve<IUnitOfWork>();

            DriveInfo drInfo = new DriveInfo(Path.GetPathRoot(SiteConfiguration.WorkingDirectory(_uow)));
            return drInfo.AvailableFreeSpace;
        }

        /// <summary>
        /// Returns the total size in bytes of the same drive as GetAvailableFreeSpace.
        /// </summary>
        public static long GetTotalSize(this HtmlHelper html)
        {
            IUnitOfWork _uow = Bootstrapper.Container.Resolve<IUnitOfWork>();

            DriveInfo drInfo = new DriveInfo(Path.GetPathRoot(SiteConfiguration.WorkingDirectory(_uow)));
            return drInfo.TotalSize;
        }

        /// <summary>
        /// Reports the version of the assembly that contains MvcApplication, in
        /// major.minor.build.revision form.
        /// </summary>
        public static MvcHtmlString GetAssemblyVersion(this HtmlHelper html)
        {
            return MvcHtmlString.Create(typeof(MvcApplication).Assembly.GetName().Version.ToString());
        }

        /// <summary>
        /// Renders the result of SystemHealthHelper.GetPercentageFreeDiscSpace as text, formatted
        /// with the thread's current culture.
        /// </summary>
        public static MvcHtmlString GetUsedSpaceInProcent(this HtmlHelper html)
        {
            return MvcHtmlString.Create(SystemHealthHelper.GetPercentageFreeDiscSpace().ToString());
        }

        /// <summary>
        /// Starts as "red", with " shifted" appended when the percentage is at least 89, and is
        /// replaced by "green" whenever IsSpaceOk holds. For example, 92 with space not OK gives
        /// "red shifted", and 50 with space not OK gives "red".
        /// </summary>
        public static MvcHtmlString GetProgressColorClass(this HtmlHelper html)
        {
            MvcHtmlString cssClasses = new MvcHtmlString("red" + (SystemHealthHelper.GetPercentageFreeDiscSpace() >= 89 ? " shifted" : string.Empty));
            if (SystemHealthHelper.IsSpaceOk)
            {
                cssClasses = MvcHtmlString.Create("green");
            }
            return cssClasses;
        }

        /// <summary>
        /// Renders nothing unless notifications exist and the user is an administrator; instructors
        /// do not see it. Otherwise it yields an li with class systemNotification, holding a red
        /// link with a warning image that points to the Configuration Index page at the #server
        /// anchor.
        /// </summary>
        public static MvcHtmlString ShowSystemNotifications(this HtmlHelper html)
        {
            var url = new UrlHelper(html.ViewContext.RequestContext);


            if (SystemHealthHelper.HasSystemNofications == false)
            {
                return MvcHtmlString.Empty;
            }

            if (!IsUserAdmin(html))
            {
                return MvcHtmlString.Empty;
            }

            // create the image tag
            var imageBuilder = new TagBuilder("img");

            imageBuilder.MergeAttribute("src", url.Content("~/Content/Images/exclamation.png"));
            imageBuilder.MergeAttribute("alt", "Error");
            var imgHtml = imageBuilder.ToString(TagRenderMode.SelfClosing);

            var a = new TagBuilder("a");
            a.Attributes.Add("style", "color:red; font-size:12px; font-weight:bold; margin-top:7px; vertical-align: top;");
            a.Attributes.Add("class", "systemNotificationLink");
            a.Attributes.Add("title", "Read more details");
            a.Attributes.Add("href", url.Action("Index", "Configuration") + "#server");
            a.InnerHtml = imgHtml + "System notifications";

            TagBuilder li = new TagBuilder("li");
            li.Attributes.Add("class", "systemNotification");
            li.InnerHtml = a.ToString();

            return new MvcHtmlString(li.ToString());
        }

        /// <summary>
        /// With no notifications it shows a div with the localized empty text. Otherwise it joins
        /// the notification strings with nothing between them and emits them unencoded, so each is
        /// expected to be markup already.
        /// </summary>
        public static MvcHtmlString ShowNotifications(this HtmlHelper html)
        {
            if (SystemHealthHelper.HasSystemNofications == false)
            {
                var div = new TagBuilder("div");
                div.MergeAttribute("class", "notification");
                div.InnerHtml = Dramevan.Shared.AppResources.ServerSettings_NoNotificationsText;

                return new MvcHtmlString(div.ToString());
            }

            return new MvcHtmlString(string.Join(string.Empty, SystemHealthHelper.SystemNotifications.ToArray()));
        }

        /// <summary>
        /// Builds only the button markup with id btnRunCleanupNow; no click behaviour is attached
        /// here. The tooltip is looked up with a null helper, which works because GetTooltip only
        /// passes the key on to LookupTooltip.
        /// </summary>
        public static MvcHtmlString RunCleanupNow(this HtmlHelper htmlHelper)
        {
            var url = new UrlHelper(htmlHelper.ViewContext.RequestContext);

            TagBuilder btnRunCleanup = new TagBuilder("input");
            btnRunCleanup.Attributes.Add("type", "button");
            btnRunCleanup.Attributes.Add("style", "font-size:12px");
            btnRunCleanup.Attributes.Add("Value", "Run cleanup now");
            btnRunCleanup.Attributes.Add("id", "btnRunCleanupNow");

            btnRunCleanup.Attributes.Add("title", GetTooltip(null, "ServerSettings_RunCleanupNow"));

            return new MvcHtmlString(btnRunCleanup.ToString());
        }
    }
}
