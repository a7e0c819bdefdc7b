/*
 * Provides a display-name attribute whose text comes from the AppResources resource table by key.
 * The base constructor gets the text resolved once, but the overridden DisplayName looks the key
 * up again on every read.
 */
using Dramevan.Shared;
using System.ComponentModel;
using System.Resources;
using System.Web;

namespace Dramevan.Web.Helpers.Attributes
{
    public class LocalizedDisplayName : DisplayNameAttribute
    {
        /// <summary>
        /// Shared by every instance of the attribute, so all lookups go through one resource
        /// manager built over AppResources.
        /// </summary>
        private static ResourceManager _rm = new ResourceManager(typeof(AppResources));

        private string DisplayNameKey { get; set; }

        public LocalizedDisplayName(string displayNameKey) : base(GetstringFromResource(displayNameKey))
        {
            DisplayNameKey = displayNameKey;
        }

        private static string GetstringFromResource(string resourceId)
        {
            return _rm.GetString(resourceId);
        }

        public override string DisplayName
        {
            // ResourceManager.GetString uses the current UI culture, so each read gives the text
            // for the culture active at that moment rather than at construction.
            get { return _rm.GetString(DisplayNameKey); }
        }
    }
}
