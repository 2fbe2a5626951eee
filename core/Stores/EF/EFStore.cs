using System.Data.Entity;
using System.Linq;
using Welnevel.Model.Core.Infrastructure;
using Welnevel.Model.Core.Stores.API;

namespace Welnevel.Model.Core.Stores.EF
{
    /// <summary>
    /// A store over a <see cref="DbContext"/>. Changes are kept by the context's SaveChanges.
    /// </summary>
    public class EFStore<T> : StoreBase<T> where T : BaseEntity
    {
        private readonly DbContext _context;

        public EFStore(DbContext context)
        {
            _context = context;
        }

        public override IQueryable<T> Queryable()
        {
            return _context.Set<T>();
        }

        public override T Find(int id)
        {
            return _context.Set<T>().Find(id);
        }

        public override void Add(T entity)
        {
            _context.Set<T>().Add(entity);
        }

        /// <summary>
        /// A tracked entity's changes are found on save; a detached one is attached as modified.
        /// </summary>
        public override void Update(T entity)
        {
            var entry = _context.Entry(entity);
            if (entry.State == EntityState.Detached)
            {
                entry.State = EntityState.Modified;
            }
        }

        public override void Remove(T entity)
        {
            _context.Set<T>().Remove(entity);
        }

        public override void Reload(T entity)
        {
            _context.Entry(entity).Reload();
        }

        public override int ExecuteSqlCommand(string sql, params object[] parameters)
        {
            return _context.Database.ExecuteSqlCommand(sql, parameters);
        }

        public override IStore<U> GetStore<U>()
        {
            return new EFStore<U>(_context);
        }
    }
}
