/*
 * Repository for changeset types that hides rows flagged IsDeleted, plus extension queries for a
 * type's layers and validation groups. Layer lists come from one changeset type's Layers
 * navigation. Validation groups are read through the store's ChangesetTypeValidationGroup
 * repository.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Welnevel.Ted.Model.Entities;
using Welnevel.Model.Core.Repositories;
using Welnevel.Model.Core.Stores.API;

namespace Welnevel.Ted.Model.Repositories
{
    public class ChangesetTypeRepository : GenericRepository<ChangesetType>
    {
        #region Constructors
        public ChangesetTypeRepository(IStoreAsync<ChangesetType> store)
            : base(store, e => !e.IsDeleted)
        {
        }
        #endregion
    }

    public static class ChangesetTypeRepositoryExtension
    {
        #region Public Methods
        /// <summary>
        /// Uses First, so an id with no matching changeset type throws InvalidOperationException.
        /// After First returns the entity, its Layers are filtered and sorted as an in-memory
        /// sequence. Deleted layers are dropped, and ties on Order are broken by Id. Example:
        /// (Order 1, Id 5), (1, 3), (2, 4) comes back as Ids 3, 5, 4.
        /// </summary>
        public static IList<Layer> GetLayersOrderByOrderById(this IGenericRepository<ChangesetType> repository, int changesetTypeId)
        {
            return repository.All(false)
                .First(x => x.Id == changesetTypeId)
                .Layers.Where(e => !e.IsDeleted)
                .OrderBy(e => e.Order)
                .ThenBy(e => e.Id)
                .ToList();
        }

        /// <summary>
        /// Mirrors the ascending query with both keys reversed, so the same three layers come back
        /// as Ids 4, 5, 3.
        /// </summary>
        public static IList<Layer> GetLayersOrderByOrderByIdDesc(this IGenericRepository<ChangesetType> repository, int changesetTypeId)
        {
            return repository.All(false)
                .First(x => x.Id == changesetTypeId)
                .Layers.Where(e => !e.IsDeleted)
                .OrderByDescending(e => e.Order)
                .ThenByDescending(e => e.Id)
                .ToList();
        }

        /// <summary>
        /// Eager-loads each group's validations and its previous group. Sorting by the boolean
        /// IsPrimary puts non-primary rows (false) ahead of primary ones. An unknown id yields an
        /// empty list.
        /// </summary>
        public static IList<ChangesetTypeValidationGroup> GetValidationGroups(this IGenericRepository<ChangesetType> repository, int changesetTypeId)
        {
            return repository.GetStore<ChangesetTypeValidationGroup>().GetRepository<ChangesetTypeValidationGroup>().All(false)
                .Include(x => x.ValidationGroup.Validations)
                .Include(x => x.PreviousValidationGroup)
                .Where(x => x.ChangesetTypeId == changesetTypeId)
                .OrderBy(x => x.IsPrimary)
                .ThenBy(x => x.PreviousValidationGroupId)
                .ThenBy(x => x.Id)
                .ToList();
        }
        #endregion
    }
}
