/*
 * Repository for organizations that hides deleted rows by default, and its Delete override passes
 * straight through to the base behaviour.
 */
using Welnevel.Model.Core.Repositories;
using Welnevel.Model.Core.Stores.API;
using Welnevel.Ted.Model.Entities;

namespace Welnevel.Ted.Model.Repositories
{
    public class OrganizationRepository : GenericRepository<Organization>
    {
        public OrganizationRepository(IStoreAsync<Organization> store) : base(store, e => !e.IsDeleted)
        {
        }

        public override void Delete(Organization entity)
        {
            base.Delete(entity);
        }
    }
}
