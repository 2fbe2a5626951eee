/*
 * Makes RowVersion the concurrency token for DsMapService and requires each service to belong to a
 * DscMapServer through MapServerId, listed in that server's MapServices.
 */
using System.Data.Entity;
using Welnevel.Model.Core.Infrastructure.API;

namespace Welnevel.Ted.Model.Entities
{
  public class MapServiceMapper : IEntityMapper
  {
    public void Map(DbModelBuilder modelBuilder)
    {
      modelBuilder.Entity<DsMapService>().Property(x => x.RowVersion).IsRowVersion();

      modelBuilder.Entity<DsMapService>().HasRequired(x => x.MapServer).WithMany(x => x.MapServices).HasForeignKey(x => x.MapServerId);
    }
  }
}
