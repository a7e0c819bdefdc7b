/*
 * Entity Framework context for the application's entities, and also the IContext that the
 * repositories work through. Constructing it registers a migrate-to-latest initializer, so the
 * first use of a context applies Configuration's migrations and then runs its Seed.
 * OnModelCreating fixes the ServerConfig table name. SaveChanges turns validation failures into
 * one exception whose message lists every failed property.
 */
namespace Dramevan.Repositories
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Validation;
    using Dramevan.Poco;
    using CSharp.Library.Extensions;
    using Dramevan.Repositories.Migrations;
    using Dramevan.Repositories.Interfaces;
    using System.Data.Entity.Infrastructure;

    public class DramevanContext : DbContext, IContext
    {
        /// <summary>
        /// DbContext fills in IDbSet properties with public setters when it is constructed, so
        /// these need no assignment here.
        /// </summary>
        public IDbSet<DeviceProperty> DeviceProperties { get; set; }
        public IDbSet<Device> Device { get; set; }
        public IDbSet<Simulation> Simulations { get; set; }
        public IDbSet<DeviceTemplate> DeviceTemplates { get; set; }
        public IDbSet<ParticipantRole> ParticipantRoles { get; set; }
        public IDbSet<Participant> Participants { get; set; }
        public IDbSet<File> Files { get; set; }
        public IDbSet<ServerConfig> ServerConfig { get; set; }
        public IDbSet<License> License { get; set; }
        public IDbSet<Comment> Comments { get; set; }
        
    

        /// <summary>
        /// The name given to the base constructor is looked up as a connection string name; if no
        /// connection string has that name, it is used as the database name.
        /// </summary>
        public DramevanContext() : base("DramevanContext")
        {
            //For Automatic migrations to run when launched!
            Database.SetInitializer(new MigrateDatabaseToLatestVersion<DramevanContext, Configuration>());

        }
        

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Maps the entity to this exact table name instead of the pluralized name the default
            // convention would give.
            modelBuilder.Entity<ServerConfig>().ToTable("ServerConfig");
            // the migrations' model snapshots are of EF 4.3/5, which had no foreign-key index convention
            modelBuilder.Conventions.Remove<System.Data.Entity.ModelConfiguration.Conventions.ForeignKeyIndexConvention>();
        }

        /// <summary>
        /// Hides DbContext.SaveChanges rather than overriding it, so only calls made through a
        /// DramevanContext or IContext reference reach this wrapper. Exceptions other than
        /// validation errors pass through unchanged.
        /// </summary>
        public new void SaveChanges()
        {
            try
            {
                base.SaveChanges();
            }
            catch(DbEntityValidationException dbEx)
            {
                // Builds one line per failed property, such as "Property: Name Error: The Name
                // field is required.\n". The thrown Exception carries only this text.
                string errors = "";

                foreach (var validationErrors in dbEx.EntityValidationErrors)
                {
                    foreach (var validationError in validationErrors.ValidationErrors)
                    {
                        errors += string.Format("Property: {0} Error: {1}\n",
                                                validationError.PropertyName,
                                                validationError.ErrorMessage);
                    }
                }

                throw new Exception(errors);

                
            }
        }

        DbEntityEntry IContext.Entry<TEntity>(TEntity entity)
        {
            return base.Entry(entity);
        }

        IDbSet<TEntity> IContext.Set<TEntity>()
        {
            return base.Set<TEntity>();
        }

        public void SetModified<TEntity>(TEntity entity) where TEntity : class
        {
            // Attaches a detached entity and flags every property as changed, so the next save
            // writes all of its columns.
            base.Entry(entity).State = EntityState.Modified;
        }


    }
}
