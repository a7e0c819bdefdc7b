/*
 * Abstraction of the database context that GenericRepository depends on. It exposes the entity
 * sets, typed access by entity through Set, entries for state checks, and SetModified for updates.
 * SaveChanges commits everything staged through these calls.
 */
namespace Dramevan.Repositories.Interfaces
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Linq.Expressions;
    using Dramevan.Poco;

    public interface IContext 
    {
        IDbSet<DeviceProperty> DeviceProperties { get; set; }
        IDbSet<Device> Device { get; set; }
        IDbSet<Simulation> Simulations { get; set; }
        IDbSet<DeviceTemplate> DeviceTemplates { get; set; }
        IDbSet<ParticipantRole> ParticipantRoles { get; set; }
        IDbSet<Participant> Participants { get; set; }
        IDbSet<File> Files { get; set; }
        IDbSet<ServerConfig> ServerConfig { get; set; }


        void SaveChanges();

        DbEntityEntry Entry<TEntity>(TEntity entity) where TEntity : class;

        IDbSet<TEntity> Set<TEntity>() where TEntity : class;
        void SetModified<TEntity>(TEntity entity) where TEntity : class;
        void Dispose();
    }
}
