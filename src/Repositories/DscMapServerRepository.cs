/*
 * Repository for map server connections that hides rows flagged IsDeleted. Its delete removes the
 * server's map services first.
 */
using Welnevel.Ted.Model.Entities;
using Welnevel.Model.Core.Repositories;
using Welnevel.Model.Core.Stores.API;

namespace Welnevel.Ted.Model.Repositories
{
    public class DscMapServerRepository : GenericRepository<DscMapServer>
    {
        #region Constructors
        public DscMapServerRepository(IStoreAsync<DscMapServer> store)
            : base(store, e => !e.IsDeleted)
        {
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Child services go through the DsMapService repository before the server is deleted. A
        /// null or empty collection skips that step.
        /// </summary>
        public override void Delete(DscMapServer entity)
        {
            if (entity.MapServices != null && entity.MapServices.Count > 0)
            {
                GetRepository<DsMapService>().Delete(entity.MapServices);
            }
            base.Delete(entity);
        }
        #endregion
    }
}
