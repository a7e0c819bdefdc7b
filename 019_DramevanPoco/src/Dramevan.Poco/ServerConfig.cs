using System;

namespace Dramevan.Poco
{
    [Serializable]
    public class ServerConfig : IEntity
    {
        public object GetID()
        {
            return Id;
        }

        public int Id { get; set; }

        public string ServerName { get; set; }

        /// <summary>
        /// Both flags are plain bools that default to false. Nothing here checks Days or the
        /// free-space percentage, so zero, negative or over-100 values are accepted as set.
        /// </summary>
        public bool DeleteDataOlderThan { get; set; }

        public bool DeleteTheOldestDataWhenLessThan { get; set; }

        /// <summary>
        /// Amount procent free space that should be on the drive
        /// </summary>
        public int ProcentFreeSpaceLeftOnDisk { get; set; }

        
        /// <summary>
        /// Delete simulations older than this days
        /// </summary>
        public int Days { get; set; }

        /// <summary>
        /// Where should the working directory be located?
        /// </summary>
        public string WorkingDirectory { get; set; }

        /// <summary>
        /// Enable cuda video processing
        /// </summary>
        public bool EnableCuda { get; set; }

        /// <summary>
        /// Enable simulation comments
        /// </summary>
        public bool EnableComments { get; set; }

        /// <summary>
        /// Defaults to false on a new ServerConfig.
        /// </summary>
        public bool LicenseAgreement { get; set; }

        /// <summary>
        /// Smtp server for sending messages
        /// </summary>
        public string SmtpServer { get; set; }

        /// <summary>
        /// Toggle recording of the audio/microphone
        /// </summary>
        public bool EnableAudioCapture { get; set; }
    }
}
