/*
 * Exposes an AppResources object and its static loading text. The field is static, so each
 * construction replaces it and every instance then returns the most recently built object.
 */
namespace Dramevan.Shared
{
    public class AppResourcesManager
    {
        private static AppResources _resources;
        public AppResourcesManager()
        {
            _resources = new AppResources();
        }

        public AppResources Resources { get { return _resources; } }
        public static string Preloader_LoadingText { get { return AppResources.Preloader_LoadingText; } }
    }
}
