/*
 * Repository for SDE connections that hides rows flagged IsDeleted. Its delete removes the
 * connection's feature classes first.
 */
using Welnevel.Ted.Model.Entities;
using Welnevel.Model.Core.Repositories;
using Welnevel.Model.Core.Stores.API;

namespace Welnevel.Ted.Model.Repositories
{
    public class DscSdeRepository : GenericRepository<DscSde>
    {
        #region Constructors
        public DscSdeRepository(IStoreAsync<DscSde> store)
            : base(store, e => !e.IsDeleted)
        {
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Feature classes go through the DsFeatureClass repository before the connection is
        /// deleted. A null or empty collection is skipped.
        /// </summary>
        public override void Delete(DscSde entity)
        {
            if (entity.FeatureClasses != null && entity.FeatureClasses.Count > 0)
            {
                GetRepository<DsFeatureClass>().Delete(entity.FeatureClasses);
            }
            base.Delete(entity);
        }
        #endregion
    }
}
