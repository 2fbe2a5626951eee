/*
 * Repository for document types, built on a plain IStore with no filter argument. It also has two
 * lookups that fetch a type by its fixed name.
 */
using System.Linq;
using Welnevel.Ted.Model.Entities;
using Welnevel.Model.Core.Repositories;
using Welnevel.Model.Core.Stores.API;

namespace Welnevel.Ted.Model.Repositories
{
    public class DocDocumentTypeRepository : GenericRepository<DocDocumentType>
    {
        public DocDocumentTypeRepository(IStore<DocDocumentType> store)
            : base(store)
        {
        }
    }

    public static class DocDocumentTypeRepositoryExtensions
    {
        /// <summary>
        /// Matches Name exactly against the literal and returns the first hit, or null when no such
        /// row exists.
        /// </summary>
        public static DocDocumentType GetDspsType(this IGenericRepository<DocDocumentType> repository)
        {
            return repository.All(true)
                .FirstOrDefault(x => x.Name == "DSPS");
        }

        /// <summary>
        /// Same lookup as GetDspsType, keyed on a different literal name.
        /// </summary>
        public static DocDocumentType GetTepaosType(this IGenericRepository<DocDocumentType> repository)
        {
            return repository.All(true)
                .FirstOrDefault(x => x.Name == "TEPAOS");
        }
    }
}
