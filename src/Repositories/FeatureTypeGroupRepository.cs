/*
 * Repository for feature type groups; the filter handed to the base keeps only rows whose
 * IsDeleted flag is false.
 */
using Welnevel.Ted.Model.Entities;
using Welnevel.Model.Core.Repositories;
using Welnevel.Model.Core.Stores.API;

namespace Welnevel.Ted.Model.Repositories
{
    public class FeatureTypeGroupRepository : GenericRepository<FeatureTypeGroup>
    {
        public FeatureTypeGroupRepository(IStoreAsync<FeatureTypeGroup> store)
            : base(store, e => !e.IsDeleted)
        {
        }
    }
}
