/*
 * Base entity for stored data source connections, holding name, credentials, timestamps and the
 * IsDeleted flag of ILightDeletableEntity; DscMapServer and DscSde extend it.
 */
using System;
using Welnevel.Model.Core.Infrastructure;
using Welnevel.Model.Core.Infrastructure.API;

namespace Welnevel.Ted.Model.Entities
{
    public class DsConnection : BaseEntity, ILightDeletableEntity
    {
        #region properties
        public DateTime Created { get; set; }
        public DateTime? Edited { get; set; }
        public bool IsDeleted { get; set; }
        public string Name { get; set; }
        public string UserName { get; set; }
        public string UserPassword { get; set; }
        #endregion
    }
}
