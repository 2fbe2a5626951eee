/*
 * Creates and saves an SDE database connection record from raw connection parameters, inside its
 * own short-lived unit of work.
 */
using Welnevel.Model.Core.UnitOfWork.EF;
using Welnevel.Sde.Model.Enums;
using Welnevel.Ted.Model.Entities;
using Welnevel.Ted.Model.Enums;

namespace Welnevel.Ted.Model.BLOs {
    public class DsConnectionBLO : Welnevel.Model.Core.BLOs.BLOBase {

        public DsConnection CreateFromConnectionParams(SdeDatabasePlatformEnum databasePlatform, string serverInstance,
            string database, string user, string userPassword) {
         using (var ctx = UnitOfWork.CreateNew<TedDbContext>()) {

                // The role type starts as Null; Name and the timestamps are not set here.
                var dsc = new DscSde {
                    SdeRoleType = SdeRoleTypeEnum.Null,
                    SdeDatabasePlatform = databasePlatform,
                    Instance = serverInstance,
                    Database = database,
                    UserName = user,
                    UserPassword = userPassword
                };

                ctx.GetRepository<DscSde>().Create(dsc);
                ctx.SaveChanges();

                // The new entity is handed back typed as the base DsConnection.
                return dsc;
            }
        }
    }
}
