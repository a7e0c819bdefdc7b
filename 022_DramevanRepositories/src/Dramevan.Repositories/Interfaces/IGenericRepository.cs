/*
 * Contract for per-entity repositories: delete by key or by instance, queries returned as deferred
 * IQueryable or as materialized lists, and Insert and Update, which only stage changes until the
 * underlying context is saved. Find, Single and SingleOrDefault take a Func, so their filtering
 * runs in memory.
 */
namespace Dramevan.Repositories.Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;

    public interface IGenericRepository<TEntity> where TEntity : class
    {


        void Delete(int id);
       
        void Delete(TEntity entityToDelete);

        IQueryable<TEntity> Get(params string[] includes);

        IQueryable<TEntity> Get(Expression<Func<TEntity, bool>> filter = null,
            Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null,
            params string[] includeProperties);

        List<TEntity> GetAll(params string[] includeProperties);
        List<TEntity> GetAllNoTracking(params string[] includeProperties);

        List<TEntity> Find(Func<TEntity, bool> predicate, params string[] includeProperties);
        TEntity Single(Func<TEntity, bool> predicate);
        TEntity SingleOrDefault(Func<TEntity, bool> predicate);

        void Insert(TEntity entity);
      
        void Update(TEntity entityToUpdate);
      
    }
}
