using System.Linq;
using Welnevel.Model.Core.Infrastructure;
using Welnevel.Model.Core.Repositories;

namespace Welnevel.Model.Core.Stores.API
{
    /// <summary>
    /// Where the entities of one type are kept. Stores made with GetStore share the same data.
    /// </summary>
    public interface IStore<T> where T : BaseEntity
    {
        IQueryable<T> Queryable();

        T Find(int id);

        void Add(T entity);

        void Update(T entity);

        void Remove(T entity);

        /// <summary>
        /// Reads the entity's stored values again.
        /// </summary>
        void Reload(T entity);

        int ExecuteSqlCommand(string sql, params object[] parameters);

        IStore<U> GetStore<U>() where U : BaseEntity;

        /// <summary>
        /// The repository for U over the store for U.
        /// </summary>
        IGenericRepository<U> GetRepository<U>() where U : BaseEntity;
    }
}
