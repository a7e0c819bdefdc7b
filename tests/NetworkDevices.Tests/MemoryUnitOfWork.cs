using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dramevan.Poco;
using Dramevan.Repositories.Interfaces;

namespace NetworkDevices.Tests
{
    // The server's unit of work over lists in memory (the devices' table without a database)
    public class MemoryUnitOfWork : IUnitOfWork
    {
        public readonly MemoryRepository<Device> Devices = new MemoryRepository<Device>();
        public int Saves;

        public IGenericRepository<Device> Device { get { return Devices; } }
        public IGenericRepository<DeviceProperty> DeviceProperty { get { return new MemoryRepository<DeviceProperty>(); } }
        public IGenericRepository<Simulation> Simulation { get { throw new NotSupportedException(); } }
        public IGenericRepository<ParticipantRole> ParticipantRole { get { throw new NotSupportedException(); } }
        public IGenericRepository<DeviceTemplate> DeviceTemplate { get { throw new NotSupportedException(); } }
        public IGenericRepository<Participant> Participant { get { throw new NotSupportedException(); } }
        public IGenericRepository<Instructor> Instructor { get { throw new NotSupportedException(); } }
        public IGenericRepository<File> Files { get { throw new NotSupportedException(); } }
        public IGenericRepository<ServerConfig> ServerConfig { get { throw new NotSupportedException(); } }
        public IGenericRepository<License> License { get { throw new NotSupportedException(); } }
        public IGenericRepository<Recording> Recordings { get { throw new NotSupportedException(); } }
        public IGenericRepository<Comment> Comments { get { throw new NotSupportedException(); } }

        public void Save() { Saves++; }
        public void Dispose() { }
    }

    public class MemoryRepository<T> : IGenericRepository<T> where T : class
    {
        public readonly List<T> Rows = new List<T>();

        public void Delete(int id) { throw new NotSupportedException(); }
        public void Delete(T entity) { Rows.Remove(entity); }
        public IQueryable<T> Get(params string[] includes) { return Rows.AsQueryable(); }
        public IQueryable<T> Get(Expression<Func<T, bool>> filter = null, Func<IQueryable<T>, IOrderedQueryable<T>> orderBy = null, params string[] includeProperties)
        {
            var rows = filter == null ? Rows.AsQueryable() : Rows.AsQueryable().Where(filter);
            return orderBy == null ? rows : orderBy(rows);
        }
        public List<T> GetAll(params string[] includeProperties) { return Rows.ToList(); }
        public List<T> GetAllNoTracking(params string[] includeProperties) { return Rows.ToList(); }
        public List<T> Find(Func<T, bool> predicate, params string[] includeProperties) { return Rows.Where(predicate).ToList(); }
        public T Single(Func<T, bool> predicate) { return Rows.Single(predicate); }
        public T SingleOrDefault(Func<T, bool> predicate) { return Rows.SingleOrDefault(predicate); }
        public void Insert(T entity) { Rows.Add(entity); }
        public void Update(T entity) { }
    }
}
