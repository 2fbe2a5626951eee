/*
 * Connection to an SDE geodatabase on a given platform, server instance and database, owning its
 * feature classes; DsConnectionBLO creates these with the Null role type.
 */
using System.Collections.Generic;
using Welnevel.Model.Core.Infrastructure.API;
using Welnevel.Sde.Model.Enums;
using Welnevel.Ted.Model.Enums;

namespace Welnevel.Ted.Model.Entities
{
    public class DscSde : DsConnection
    {
        #region properties
        public SdeRoleTypeEnum SdeRoleType { get; set; }
        public SdeDatabasePlatformEnum SdeDatabasePlatform { get; set; }
        public string Instance { get; set; }
        public string Database { get; set; }
        #endregion

        #region navigation properties
        public virtual IList<DsFeatureClass> FeatureClasses { get; set; }
        #endregion
    }
}
