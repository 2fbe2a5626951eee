/*
 * Maps DocRegion to its required region type and splits it with DocRegionData across the single
 * DocRegions table, so the Shape geometry is read only when Data is loaded.
 */
using Welnevel.Model.Core.Infrastructure;
using Welnevel.Model.Core.Infrastructure.API;
using System.Data.Entity;
using System.Data.Entity.Spatial;
using Ted.Model.Enums;

namespace Welnevel.Ted.Model.Entities
{
	public class DocRegionMapper : IEntityMapper
	{
		public void Map(DbModelBuilder modelBuilder)
		{
			#region keys
			// WithMany() leaves DocRegionType without a collection of regions.
			modelBuilder.Entity<DocRegion>().HasRequired(t => t.RegionType).WithMany().HasForeignKey(c => c.RegionTypeId);
			#endregion

			#region Concurrency
			modelBuilder.Entity<DocRegion>().Property(t => t.RowVersion).IsRowVersion();
			#endregion

			#region Base entity
			modelBuilder.Entity<DocRegion>()
				.HasKey(pk => pk.Id)
				.ToTable("DocRegions")
				.HasRequired(c => c.Data).WithRequiredPrincipal();
			#endregion

			#region Split sub-entity
			modelBuilder.Entity<DocRegionData>()
				.HasKey(pk => pk.Id)
				.ToTable("DocRegions");
			#endregion
		}
	}
}
