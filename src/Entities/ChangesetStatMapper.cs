/*
 * Makes both ChangesetStat foreign keys required, so a stat row cannot exist without its changeset
 * and feature class, and marks RowVersion as the concurrency token.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Ted.Model.Enums;
using Welnevel.Model.Core.Infrastructure;
using Welnevel.Model.Core.Infrastructure.API;
using System.Data.Entity;
using System.Data.Entity.Spatial;

namespace Welnevel.Ted.Model.Entities
{
	public class ChangesetStatMapper : IEntityMapper
	{
		public void Map(DbModelBuilder modelBuilder)
		{
			// WithMany() without a lambda means neither Changeset nor DsFeatureClass gets a
			// collection of stats.
			modelBuilder.Entity<ChangesetStat>().
				HasRequired(t => t.Changeset).
				WithMany().
				HasForeignKey(c => c.ChangesetId);

			modelBuilder.Entity<ChangesetStat>().
				HasRequired(t => t.FeatureClass).
				WithMany().
				HasForeignKey(c => c.FeatureClassId);

			#region Concurrency
			modelBuilder.Entity<ChangesetStat>().Property(t => t.RowVersion).IsRowVersion();
			#endregion
		}
	}
}
