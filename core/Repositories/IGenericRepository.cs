using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Welnevel.Model.Core.Infrastructure;
using Welnevel.Model.Core.Stores.API;

namespace Welnevel.Model.Core.Repositories
{
    public interface IGenericRepository<T> where T : BaseEntity
    {
        /// <summary>
        /// The entities that pass the repository's default filter, or all of them when it is
        /// suppressed.
        /// </summary>
        IQueryable<T> All(bool supressDefaultFilter = false);

        /// <summary>
        /// Null for a missing id or one the default filter hides.
        /// </summary>
        T GetById(int id, bool supressDefaultFilter = false);

        Task<T> GetByIdAsync(int id, bool supressDefaultFilter = false);

        void Create(T entity);

        void Update(T entity, bool supressDefaultFilter = false);

        void Delete(T entity);

        void Delete(int id);

        void Delete(IEnumerable<T> entities);

        void Reload(T entity);

        IStore<U> GetStore<U>() where U : BaseEntity;

        IGenericRepository<U> GetRepository<U>() where U : BaseEntity;
    }
}
