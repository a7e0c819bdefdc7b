namespace Dramevan.Repositories
{
    using System;
    using Dramevan.Poco;
    using Dramevan.Repositories.Interfaces;

    /// <summary>
    /// One DramevanContext shared by the repositories of one unit of work (one web request).
    /// </summary>
    public class UnitOfWork : IUnitOfWork
    {
        private readonly DramevanContext context = new DramevanContext();
        private IGenericRepository<Simulation> simulation;
        private IGenericRepository<ParticipantRole> participantRole;
        private IGenericRepository<Device> device;
        private IGenericRepository<DeviceProperty> deviceProperty;
        private IGenericRepository<DeviceTemplate> deviceTemplate;
        private IGenericRepository<Participant> participant;
        private IGenericRepository<Instructor> instructor;
        private IGenericRepository<File> files;
        private IGenericRepository<ServerConfig> serverConfig;
        private IGenericRepository<License> license;
        private IGenericRepository<Recording> recordings;
        private IGenericRepository<Comment> comments;
        private bool disposed;

        public IGenericRepository<Simulation> Simulation { get { return simulation ?? (simulation = new GenericRepository<Simulation>(context)); } }
        public IGenericRepository<ParticipantRole> ParticipantRole { get { return participantRole ?? (participantRole = new GenericRepository<ParticipantRole>(context)); } }
        public IGenericRepository<Device> Device { get { return device ?? (device = new GenericRepository<Device>(context)); } }
        public IGenericRepository<DeviceProperty> DeviceProperty { get { return deviceProperty ?? (deviceProperty = new GenericRepository<DeviceProperty>(context)); } }
        public IGenericRepository<DeviceTemplate> DeviceTemplate { get { return deviceTemplate ?? (deviceTemplate = new GenericRepository<DeviceTemplate>(context)); } }
        public IGenericRepository<Participant> Participant { get { return participant ?? (participant = new GenericRepository<Participant>(context)); } }
        public IGenericRepository<Instructor> Instructor { get { return instructor ?? (instructor = new GenericRepository<Instructor>(context)); } }
        public IGenericRepository<File> Files { get { return files ?? (files = new GenericRepository<File>(context)); } }
        public IGenericRepository<ServerConfig> ServerConfig { get { return serverConfig ?? (serverConfig = new GenericRepository<ServerConfig>(context)); } }
        public IGenericRepository<License> License { get { return license ?? (license = new GenericRepository<License>(context)); } }
        public IGenericRepository<Recording> Recordings { get { return recordings ?? (recordings = new GenericRepository<Recording>(context)); } }
        public IGenericRepository<Comment> Comments { get { return comments ?? (comments = new GenericRepository<Comment>(context)); } }

        public void Save()
        {
            context.SaveChanges();
        }

        public void Dispose()
        {
            if (!disposed)
            {
                context.Dispose();
                disposed = true;
            }
            GC.SuppressFinalize(this);
        }
    }
}
