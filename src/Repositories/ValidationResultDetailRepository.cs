/*
 * Repository for validation result details with no default filter, where deleting a detail marks
 * it resolved and saves it through Update instead of removing it.
 */
using Welnevel.Model.Core.Repositories;
using Welnevel.Model.Core.Stores.API;
using Welnevel.Ted.Model.Entities;

namespace Welnevel.Ted.Model.Repositories
{
    public class ValidationResultDetailRepository : GenericRepository<ValidationResultDetail>
    {
        public ValidationResultDetailRepository(IStoreAsync<ValidationResultDetail> store) : base(store)
        {
        }

        public override void Delete(ValidationResultDetail entity)
        {
            entity.IsResolved = true;
            base.Update(entity);
        }
    }
}
