/*
 * Repository for document regions with a filter that admits every row. Both Delete overloads first
 * fetch the region through GetByIdWithData, so the instance handed to the base delete has Data
 * loaded and freshly reloaded.
 */
using System.Data.Entity;
using System.Linq;
using Welnevel.Ted.Model.Entities;
using Welnevel.Model.Core.Repositories;
using Welnevel.Model.Core.Stores.API;

namespace Welnevel.Ted.Model.Repositories
{
    public class DocRegionRepository : GenericRepository<DocRegion>
    {
        public DocRegionRepository(IStoreAsync<DocRegion> store)
            : base(store, e => true)
        {
        }

        public override void Delete(DocRegion entity)
        {
            // Replaces the caller's instance with one refetched by its Id. Only the Id of the
            // argument is used.
            entity = this.GetByIdWithData(entity.Id);
            base.Delete(entity);
        }

        public override void Delete(int id)
        {
            DocRegion entity = this.GetByIdWithData(id);
            base.Delete(entity);
        }
    }

    public static class DocRegionRepositoryExtensions
    {
        /// <summary>
        /// Includes Data and reloads a found entity from the database. Returns null when the id is
        /// unknown.
        /// </summary>
        public static DocRegion GetByIdWithData(this IGenericRepository<DocRegion> repository, int id)
        {
            DocRegion entity = repository.All(false)
                .Include(e => e.Data)
                .FirstOrDefault(e => e.Id == id);
            if (entity != null)
            {
                repository.Reload(entity);
            }
            return entity;
        }
    }
}
