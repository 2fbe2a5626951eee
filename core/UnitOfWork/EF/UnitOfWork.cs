using System;
using System.Data.Entity;
using Welnevel.Model.Core.Infrastructure;
using Welnevel.Model.Core.Repositories;
using Welnevel.Model.Core.Stores.EF;

namespace Welnevel.Model.Core.UnitOfWork.EF
{
    /// <summary>
    /// Repositories over one <see cref="DbContext"/>, whose changes SaveChanges writes at once.
    /// </summary>
    public class UnitOfWork : IDisposable
    {
        private readonly DbContext _dataContext;

        public UnitOfWork(DbContext dataContext)
        {
            _dataContext = dataContext;
        }

        /// <summary>
        /// A unit of work over a new context of its own, disposed with it.
        /// </summary>
        public static UnitOfWork CreateNew<TContext>() where TContext : DbContext, new()
        {
            return new UnitOfWork(new TContext());
        }

        public IGenericRepository<T> GetRepository<T>() where T : BaseEntity
        {
            return new EFStore<T>(_dataContext).GetRepository<T>();
        }

        public int SaveChanges()
        {
            return _dataContext.SaveChanges();
        }

        public void Dispose()
        {
            _dataContext.Dispose();
        }
    }
}
