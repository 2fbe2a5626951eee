/*
 * Unit of work over TedDbContext. It either uses a context passed in by the caller or creates a
 * fresh one when built with no arguments.
 */
using Welnevel.Model.Core.UnitOfWork.EF;
using Welnevel.Ted.Model.Entities;

namespace Welnevel.Ted.Model
{
    public class TedUnitOfWork : UnitOfWork
    {
        #region Constructors
        public TedUnitOfWork(TedDbContext dataContext)
            : base(dataContext)
        {
        }

        public TedUnitOfWork()
            : base(new TedDbContext())
        {
        }
        #endregion
    }
}
