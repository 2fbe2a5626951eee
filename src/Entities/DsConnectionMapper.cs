/*
 * Tells Entity Framework to treat the inherited RowVersion property of DsConnection as a
 * row-version concurrency token.
 */
using System.Data.Entity.ModelConfiguration;
using Welnevel.Model.Core.Infrastructure.API;

namespace Welnevel.Ted.Model.Entities
{
    public class DsConnectionMapper : IEntityMapper
    {
        public void Map(System.Data.Entity.DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<DsConnection>()
                .Property(x => x.RowVersion).IsRowVersion();
        }
    }
}
