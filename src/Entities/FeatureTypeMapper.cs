/*
 * Configures the relationships and concurrency token of FeatureType, and splits the FeatureTypes
 * table between two entities.
 */
using System.Data.Entity;
using Welnevel.Model.Core.Infrastructure.API;

namespace Welnevel.Ted.Model.Entities
{
  public class FeatureTypeMapper : IEntityMapper
  {
    public void Map(DbModelBuilder modelBuilder)
    {
      modelBuilder.Entity<FeatureType>().HasOptional(x => x.FeatureClass).WithMany().HasForeignKey(x => x.FeatureClassId);
      modelBuilder.Entity<FeatureType>().HasRequired(x => x.FeatureTypeGroup).WithMany(x => x.FeatureTypes).HasForeignKey(x => x.FeatureTypeGroupId);
      modelBuilder.Entity<FeatureType>().Property(x => x.RowVersion).IsRowVersion();

      // FeatureType and FeatureTypeData both map to FeatureTypes and share Id. The symbol image
      // bytes sit in the same row but load through Data, apart from the FeatureType columns.
      // FeatureType is the principal and requires its Data.
      modelBuilder.Entity<FeatureType>().HasKey(pk => pk.Id).ToTable("FeatureTypes").HasRequired(c => c.Data).WithRequiredPrincipal();
      modelBuilder.Entity<FeatureTypeData>().HasKey(pk => pk.Id).ToTable("FeatureTypes");
    }
  }
}
