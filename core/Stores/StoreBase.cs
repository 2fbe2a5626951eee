using System;
using System.Linq;
using Welnevel.Model.Core.Infrastructure;
using Welnevel.Model.Core.Repositories;
using Welnevel.Model.Core.Stores.API;

namespace Welnevel.Model.Core.Stores
{
    /// <summary>
    /// What every store shares: finding the repository class of an entity type.
    /// </summary>
    public abstract class StoreBase<T> : IStoreAsync<T> where T : BaseEntity
    {
        public abstract IQueryable<T> Queryable();

        public abstract T Find(int id);

        public abstract void Add(T entity);

        public abstract void Update(T entity);

        public abstract void Remove(T entity);

        public abstract void Reload(T entity);

        public abstract int ExecuteSqlCommand(string sql, params object[] parameters);

        public abstract IStore<U> GetStore<U>() where U : BaseEntity;

        /// <summary>
        /// Creates the non-abstract subclass of GenericRepository&lt;U&gt; that U's assembly holds,
        /// else a plain GenericRepository&lt;U&gt;, over the store for U.
        /// </summary>
        public IGenericRepository<U> GetRepository<U>() where U : BaseEntity
        {
            var store = GetStore<U>();
            var repositoryType = typeof(U).Assembly.GetTypes()
                .FirstOrDefault(t => !t.IsAbstract && t != typeof(GenericRepository<U>) && typeof(GenericRepository<U>).IsAssignableFrom(t));

            return repositoryType == null
                ? new GenericRepository<U>(store)
                : (IGenericRepository<U>)Activator.CreateInstance(repositoryType, store);
        }
    }
}
