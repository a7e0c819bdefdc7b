/*
 * Looks up localized strings through a wrapped ResourceManager, keeping one ResourceSet per
 * culture so each culture's set is loaded once.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Resources;

namespace UnifiedTranslation
{
    public class ZalrevelResourceManager
    {
        public ResourceManager Manager;
        private Dictionary<CultureInfo, ResourceSet> cache = new Dictionary<CultureInfo, ResourceSet>();

        public ZalrevelResourceManager(ResourceManager aManager)
        {
            Manager = aManager;
        }
        public string GetString(string txt, CultureInfo culture)
        {
            ResourceSet resourceSet = null;
            // Null sets are cached too, so a culture without resources is not retried and yields
            // null.
            if (!cache.TryGetValue(culture, out resourceSet))
            {
                // Passing true for tryParents falls back through parent cultures.
                resourceSet = Manager.GetResourceSet(culture, true, true);
                cache[culture] = resourceSet;
            }
            string retval = null;
            if (resourceSet != null)
            {
                retval = resourceSet.GetString(txt, Manager.IgnoreCase);
            }
            return retval;
        }
    }
}
