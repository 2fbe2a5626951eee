/*
 * Repository for AppUser entities; the filter handed to the base keeps only users whose IsDeleted
 * flag is false.
 */
using Welnevel.Ted.Model.Entities;
using Welnevel.Model.Core.Repositories;
using Welnevel.Model.Core.Stores.API;

namespace Welnevel.Ted.Model.Repositories
{
    public class AppUserRepository : GenericRepository<AppUser>
    {
        #region Constructors
        public AppUserRepository(IStoreAsync<AppUser> store)
            : base(store, e=> !e.IsDeleted)
        {
        }
        #endregion
    }
}
