/*
 * Connection to a map server, identified by URL and server type, owning its map services; the list
 * is virtual so Entity Framework can lazy-load it.
 */
using System.Collections.Generic;
using Welnevel.Model.Core.Infrastructure.API;
using Welnevel.Ted.Model.Enums;

namespace Welnevel.Ted.Model.Entities
{
    public class DscMapServer : DsConnection
    {
        #region properties
        public MapServerTypeEnum MapServerType { get; set; }
        public string Url { get; set; }
        #endregion

        #region navigation properties
        public virtual IList<DsMapService> MapServices { get; set; }
        #endregion
    }
}
