namespace UpdaterHelper.Properties
{
  [global::System.Configuration.SettingsProvider(typeof(global::System.Configuration.LocalFileSettingsProvider))]
  internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
  {
    private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

    public static Settings Default
    {
      get { return defaultInstance; }
    }

    /// <summary>
    /// Timeout of one request to the update server, in milliseconds
    /// </summary>
    [global::System.Configuration.ApplicationScopedSettingAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("10000")]
    public int RequestTimeout
    {
      get { return ((int)(this["RequestTimeout"])); }
    }
  }
}
