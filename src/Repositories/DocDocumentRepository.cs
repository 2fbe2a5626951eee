/*
 * Repository for documents that hides rows flagged IsDeleted. By-id reads are overridden to bring
 * attachments along. An extension looks documents up by the source and id of the external system
 * that supplied them.
 */
using System.Data.Entity;
using System.Linq;
using Ted.Model.Enums;
using Welnevel.Ted.Model.Entities;
using Welnevel.Model.Core.Repositories;
using Welnevel.Model.Core.Stores.API;

namespace Welnevel.Ted.Model.Repositories
{
    public class DocDocumentRepository : GenericRepository<DocDocument>
    {
        #region Constructors
        public DocDocumentRepository(IStoreAsync<DocDocument> store)
            : base(store, e => !e.IsDeleted)
        {
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Overrides the base lookup so Attachments are eager-loaded. The caller's flag goes
        /// straight to All, and a missing id yields null.
        /// </summary>
        public override DocDocument GetById(int id, bool supressDefaultFilter = false)
        {
            return All(supressDefaultFilter)
                .Include(e => e.Attachments)
                .FirstOrDefault(e => e.Id == id);
        }
        #endregion
    }

    public static class DocDocumentRepositoryExtensions
    {
        /// <summary>
        /// Passes true to All, unlike the other queries here. Changesets and Attachments are
        /// eager-loaded. The match needs both ExtSource and ExtId, and the first match wins, or
        /// null if there is none.
        /// </summary>
        public static DocDocument GetByExternId(this IGenericRepository<DocDocument> repository, DocExternalSourceEnum externSource, int externId)
        {
            return repository.All(true)
                .Include(e => e.Changesets)
                .Include(e => e.Attachments)
                .FirstOrDefault(x => x.ExtSource == externSource && x.ExtId == externId);
        }
    }
}
