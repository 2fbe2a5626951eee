/*
 * Ties each DsFeatureClass to a required Sde through SdeId, listed in that Sde's FeatureClasses,
 * and marks RowVersion as the concurrency token.
 */
using System.Data.Entity;
using Welnevel.Model.Core.Infrastructure.API;

namespace Welnevel.Ted.Model.Entities
{
  public class FeatureClassMapper : IEntityMapper
  {
    public void Map(DbModelBuilder modelBuilder)
    {
      modelBuilder.Entity<DsFeatureClass>().HasRequired(x => x.Sde).WithMany(x => x.FeatureClasses).HasForeignKey(x => x.SdeId);
      modelBuilder.Entity<DsFeatureClass>().Property(x => x.RowVersion).IsRowVersion();
    }
  }
}
