using System;
using Dramevan.Poco;
using Dramevan.Repositories.Interfaces;

namespace Dramevan.Repositories.Interfaces
{
    /// <summary>
    /// Coordinates the work of multiple repositories by creating a single
    /// database context class shared by all of them for a given Web request.
    /// </summary>
    public interface IUnitOfWork : IDisposable
    {
        IGenericRepository<Simulation> Simulation { get; }
        IGenericRepository<ParticipantRole> ParticipantRole { get; }
        IGenericRepository<Device> Device { get; }
        IGenericRepository<DeviceProperty> DeviceProperty { get; }
        IGenericRepository<DeviceTemplate> DeviceTemplate { get; }
        IGenericRepository<Participant> Participant { get; }
        IGenericRepository<Instructor> Instructor { get; }
        /// <summary>
        /// File here resolves to Dramevan.Poco.File; adding a using for System.IO would make the
        /// name ambiguous and stop this from compiling.
        /// </summary>
        IGenericRepository<File> Files { get; }
        IGenericRepository<ServerConfig> ServerConfig { get; }
        IGenericRepository<License> License { get; }
        IGenericRepository<Recording> Recordings { get; }
        IGenericRepository<Comment> Comments { get; }
        /// <summary>
        /// One call persists pending changes from every repository above, since they share one
        /// context.
        /// </summary>
        void Save();
    }
}
