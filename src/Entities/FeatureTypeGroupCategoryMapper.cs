using System.Data.Entity;
using Welnevel.Model.Core.Infrastructure.API;

namespace Welnevel.Ted.Model.Entities
{
  public class FeatureTypeGroupCategoryMapper : IEntityMapper
  {
    public void Map(DbModelBuilder modelBuilder)
    {
      // Marks FeatureTypeCategory.RowVersion as the concurrency token, so an update fails if the
      // row changed after it was read.
      modelBuilder.Entity<FeatureTypeCategory>().Property(x => x.RowVersion).IsRowVersion();
    }
  }
}
