using System.Data.Entity;
using Welnevel.Model.Core.Infrastructure.API;

namespace Welnevel.Ted.Model.Entities
{
  /// <summary>
  /// Configures the Layer hierarchy: one concurrency token on the abstract base, which every
  /// derived layer inherits, then a required link for each derived layer kind.
  /// </summary>
  public class LayerMapper : IEntityMapper
  {
    public void Map(DbModelBuilder modelBuilder)
    {
      modelBuilder.Entity<Layer>().Property(x => x.RowVersion).IsRowVersion();

      // Each link uses WithMany() with no inverse collection, so groups, categories, feature
      // classes and map services do not list their layers.
      modelBuilder.Entity<LayerFTG>().HasRequired(x => x.FeatureTypeGroup).WithMany().HasForeignKey(x => x.FeatureTypeGroupId);
      modelBuilder.Entity<LayerFTGC>().HasRequired(x => x.FeatureTypeCategory).WithMany().HasForeignKey(x => x.FeatureTypeCategoryId);
      modelBuilder.Entity<LayerFC>().HasRequired(x => x.FeatureClass).WithMany().HasForeignKey(x => x.FeatureClassId);
      modelBuilder.Entity<LayerMS>().HasRequired(x => x.MapService).WithMany().HasForeignKey(x => x.MapServiceId);
    }
  }
}
