using AutoMapper;

namespace Dramevan.Web
{
    /// <summary>
    /// The object maps of the site, made once at start (Bootstrapper.Initialize).
    /// </summary>
    public static class AutoMapperConfigurator
    {
        public static void Configure()
        {
            Mapper.Reset();
            Mapper.Initialize(cfg =>
            {
                // the server settings page (ConfigurationController)
                cfg.CreateMap<Poco.ServerConfig, ViewModel.ServerSettings>();
                cfg.CreateMap<ViewModel.ServerSettings, Poco.ServerConfig>();
            });
        }
    }
}
