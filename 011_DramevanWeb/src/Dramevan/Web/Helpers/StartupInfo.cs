namespace Dramevan.Web.Helpers
{
    /// <summary>
    /// Provides info about the startup of the application
    /// </summary>
    public static class StartupInfo
    {
        /// <summary>
        /// This flag is shared by the whole process and starts false until something sets it.
        /// </summary>
        private static bool _navigateToConfiguration;
        /// <summary>
        /// True if the user should be navigated to the configuration page
        /// </summary>
        public static bool NavigateToConfiguration { get { return _navigateToConfiguration; } set { _navigateToConfiguration = value; } }
    }
}
