/*
 * Repository for document attachments with a filter that admits every row. It adds a lookup that
 * returns an attachment together with its Data.
 */
using System.Data.Entity;
using System.Linq;
using Welnevel.Ted.Model.Entities;
using Welnevel.Model.Core.Repositories;
using Welnevel.Model.Core.Stores.API;

namespace Welnevel.Ted.Model.Repositories
{
    public class DocAttachmentRepository : GenericRepository<DocAttachment>
    {
        public DocAttachmentRepository(IStoreAsync<DocAttachment> store)
            : base(store, e => true)
        {
        }
    }

    public static class DocAttachmentRepositoryExtensions
    {
        /// <summary>
        /// Includes Data and reloads a found entity from the database, so the values are not stale
        /// cached ones. Returns null when no attachment has the id.
        /// </summary>
        public static DocAttachment GetByIdWithData(this IGenericRepository<DocAttachment> repository, int id)
        {
            DocAttachment entity = repository.All(false)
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
