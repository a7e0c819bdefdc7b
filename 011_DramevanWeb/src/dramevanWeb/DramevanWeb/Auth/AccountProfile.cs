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
    }
}
