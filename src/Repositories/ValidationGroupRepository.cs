/*
 * Provides the validation group repository, which hides soft-deleted groups by default and removes
 * a group's links to changeset types when the group is deleted.
 */
using System.Linq;
using Welnevel.Model.Core.Repositories;
using Welnevel.Model.Core.Stores.API;
using Welnevel.Ted.Model.Entities;

namespace Welnevel.Ted.Model.Repositories
{
    public class ValidationGroupRepository : GenericRepository<ValidationGroup>
    {
        public ValidationGroupRepository(IStoreAsync<ValidationGroup> store)
            : base(store, e => e.IsDeleted == false)
        {
        }

        //============================
        // MODIFY
        public override void Delete(ValidationGroup entity)
        {
            // Link rows are deleted before the group so that none is left pointing at the deleted
            // group.
            var typeRepo = GetRepository<ChangesetTypeValidationGroup>();
            var types = typeRepo.All().Where(x => x.ValidationGroupId == entity.Id);

            typeRepo.Delete(types);

            base.Delete(entity);
        }
    }
}
