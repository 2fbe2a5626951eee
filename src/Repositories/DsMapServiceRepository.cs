/*
 * Repository for map services that hides rows flagged IsDeleted. One extension lists the services
 * that belong to a given map server connection.
 */
using System.Collections.Generic;
using System.Linq;
using Welnevel.Ted.Model.Entities;
using Welnevel.Model.Core.Repositories;
using Welnevel.Model.Core.Stores.API;

namespace Welnevel.Ted.Model.Repositories
{
    public class DsMapServiceRepository : GenericRepository<DsMapService>
    {
        public DsMapServiceRepository(IStoreAsync<DsMapService> store)
            : base(store, e => !e.IsDeleted)
        {
        }
    }

    public static class DsMapServiceRepositoryExtensions
    {
        public static IList<DsMapService> GetMapServices(this IGenericRepository<DsMapService> repository,
            int mapServerConnectionId)
        {
            // Filters on the MapServerId foreign key and returns an empty list when the server has
            // no services.
            return repository.All(false).Where(fc => fc.MapServerId == mapServerConnectionId).ToList();
        }
    }
}
