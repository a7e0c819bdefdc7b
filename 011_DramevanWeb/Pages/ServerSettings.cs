using System.ComponentModel.DataAnnotations;

namespace Dramevan.Web.ViewModel
{
    /// <summary>The server settings form (ConfigurationController.ServerSettings), copied to and from ServerConfig.</summary>
    public class ServerSettings
    {
        public int Id { get; set; }

        [Required]
        public string ServerName { get; set; }

        public bool DeleteDataOlderThan { get; set; }

        public bool DeleteTheOldestDataWhenLessThan { get; set; }

        [Range(0, 100)]
        public int ProcentFreeSpaceLeftOnDisk { get; set; }

        [Range(0, int.MaxValue)]
        public int Days { get; set; }

        public string WorkingDirectory { get; set; }

        public bool EnableCuda { get; set; }

        public bool EnableComments { get; set; }

        public bool LicenseAgreement { get; set; }

        public string SmtpServer { get; set; }

        public bool EnableAudioCapture { get; set; }
    }
}
