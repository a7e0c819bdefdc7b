/*
 * Wraps the ASP.NET profile of one user, giving typed access to two layout choices and a
 * per-device video stretch table that is kept in one string property. Every setter saves the
 * profile at once, so callers never call Save themselves. The stretch table holds one
 * "device<TAB>stretch" line per device: setting a device drops its old line and appends the new
 * one at the end, and reading returns the text after the first matching line.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Profile;

namespace Dramevan.Web.Auth
{
    public class AccountProfile
    {
        private string _username;
        private ProfileBase _profile;


        public AccountProfile(string username)
        {
            // A null or empty name becomes "anonymous", so ProfileBase.Create always gets a name,
            // and all such callers share that one profile.
            if (string.IsNullOrEmpty(username))
                username = "anonymous";
            _username = username;
            _profile = ProfileBase.Create(_username);
        }

        public string SelectedDebriefLayout
        {
            get { return (string)_profile.GetPropertyValue("SelectedDebriefLayout"); }
            set
            {
                _profile.SetPropertyValue("SelectedDebriefLayout", value);
                _profile.Save();
            }
        }
         
        public string SelectedLiveLayout
        {
            get { return (string)_profile.GetPropertyValue("SelectedLiveLayout"); }
            set
            {
                _profile.SetPropertyValue("SelectedLiveLayout", value);
                _profile.Save();
            }
        }

        // the video stretch the user chose for each device: one "device<TAB>stretch" line per device
        public string GetSelectedVideoStretch(string deviceName)
        {
            // The tab is part of the prefix, so "cam1" does not match a "cam10" line. An unset
            // property gives one empty line, which matches nothing and yields an empty string.
            var line = ((string)_profile.GetPropertyValue("SelectedVideoStretch") ?? string.Empty).Split('\n')
                .FirstOrDefault(l => l.StartsWith(deviceName + "\t"));
            return line == null ? string.Empty : line.Substring(deviceName.Length + 1);
        }

        public void SetSelectedVideoStretch(string deviceName, string stretch)
        {
            // Example: "cam1\tfill\ncam2\tnone" with ("cam1", "fit") becomes
            // "cam2\tnone\ncam1\tfit". Blank lines are dropped here.
            var lines = ((string)_profile.GetPropertyValue("SelectedVideoStretch") ?? string.Empty).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Where(l => !l.StartsWith(deviceName + "\t")).Concat(new[] { deviceName + "\t" + stretch });
            _profile.SetPropertyValue("SelectedVideoStretch", string.Join("\n", lines));
            _profile.Save();
        }
    }
}
