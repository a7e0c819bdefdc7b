/*
 * Generic data access for one entity type, with every call going through a shared IContext. Reads
 * either return a deferred IQueryable with string-named Include paths, or run the query and return
 * a list. Writes only stage Added, Deleted or Modified states in the context; nothing reaches the
 * database until the caller invokes the context's SaveChanges. Repositories built on the same
 * context share its change tracker.
 */
namespace Dramevan.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;
    using System.Linq.Expressions;
    using Dramevan.Repositories.Interfaces;
    using CSharp.Library.Extensions;

    public class GenericRepository<TEntity> : IGenericRepository<TEntity> where TEntity : class
    {
        internal IContext Context;
      

        public GenericRepository(IContext context)
        {
            this.Context = context;
        }

      

        public virtual void Delete(int id)
        {
            // Find checks the entities the context already tracks before it queries the database.
            TEntity entityToDelete = this.Context.Set<TEntity>().Find(id);
            this.Delete(entityToDelete);
        }

        public virtual void Delete(TEntity entityToDelete)
        {
            // An InvalidOperationException from Attach or Remove, for example when another
            // instance with the same key is already tracked, is swallowed, and the call returns
            // without staging a delete.
            try
            {
                // Remove needs a tracked entity, so a detached one is attached first.
                if (this.Context.Entry(entityToDelete).State == System.Data.Entity.EntityState.Detached)
                {
                    this.Context.Set<TEntity>().Attach(entityToDelete);
                }

                this.Context.Set<TEntity>().Remove(entityToDelete);
            }
            catch (InvalidOperationException ex)
            {
                //entityToDelete object does not exist!
            }          
        }


        public virtual IQueryable<TEntity> Get(params string[] includes)
        {
            IQueryable<TEntity> query = this.Context.Set<TEntity>();

            foreach (var include in includes)
            {
                query = query.Include(include);
            }
            
            return query;
        }

        public virtual IQueryable<TEntity> Get(Expression<Func<TEntity, bool>> filter = null,
            Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null,
            params string[] includeProperties)
        {
            IQueryable<TEntity> query = this.Context.Set<TEntity>();

            if (filter != null)
            {
                query = query.Where(filter);
            }

            if(includeProperties != null)
            {
                foreach (var include in includeProperties)
                {
                    query = query.Include(include);
                }
            }

            // Ordering is applied last, after the Include calls, so the returned query keeps the
            // caller's ordering.
            if (orderBy != null)
            {
                query = orderBy(query);
            }

            return query;
        }

        public virtual List<TEntity> GetAll(params string[] includeProperties)
        {
            IQueryable<TEntity> query = this.Context.Set<TEntity>();

            foreach (var include in includeProperties)
            {
                query = query.Include(include);
            }

      
            return query.ToList();
        }

        public virtual List<TEntity> GetAllNoTracking(params string[] includeProperties)
        {
            // Entities loaded here are not tracked, so changes to them are saved only after they
            // are attached, for instance through Update.
            IQueryable<TEntity> query = this.Context.Set<TEntity>().AsNoTracking();

            foreach (var include in includeProperties)
            {
                query = query.Include(include);
            }


            return query.ToList();
        }

        public virtual List<TEntity> Find(Func<TEntity, bool> predicate, params string[] includeProperties)
        {
            IQueryable<TEntity> query = this.Context.Set<TEntity>();

            foreach (var include in includeProperties)
            {
                query = query.Include(include);
            }

            // The predicate is a Func, not an Expression, so this Where runs in memory: every row
            // of the set is loaded with its includes and then filtered.
            return query.Where(predicate).ToList();
        }

        public virtual TEntity Single(Func<TEntity, bool> predicate)
        {
            // Filters in memory in the same way as Find; Single throws when no entity matches or
            // when more than one does.
            return this.Context.Set<TEntity>().Single(predicate);
        }

        public virtual TEntity SingleOrDefault(Func<TEntity, bool> predicate)
        {
            // Returns null when nothing matches and throws when more than one entity matches.
            return this.Context.Set<TEntity>().SingleOrDefault(predicate);
        }


        public virtual void Insert(TEntity entity)
        {
            this.Context.Set<TEntity>().Add(entity);
        }

        public virtual void Update(TEntity entityToUpdate)
        {
            this.Context.SetModified<TEntity>(entityToUpdate);
        }

     
    }
}
