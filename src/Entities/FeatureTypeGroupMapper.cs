/*
 * Requires each FeatureTypeGroup to belong to a FeatureTypeCategory through FeatureTypeCategoryId,
 * listed in the category's FeatureTypeGroups. RowVersion becomes the concurrency token.
 */
using System.Data.Entity;
using Welnevel.Model.Core.Infrastructure.API;

namespace Welnevel.Ted.Model.Entities
{
  public class FeatureTypeGroupMapper : IEntityMapper
  {
    public void Map(DbModelBuilder modelBuilder)
    {
      modelBuilder.Entity<FeatureTypeGroup>().HasRequired(x => x.FeatureTypeCategory).WithMany(x => x.FeatureTypeGroups).HasForeignKey(x => x.FeatureTypeCategoryId);
      modelBuilder.Entity<FeatureTypeGroup>().Property(x => x.RowVersion).IsRowVersion();
    }
  }
}
