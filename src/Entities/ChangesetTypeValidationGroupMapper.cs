/*
 * Wires each ChangesetTypeValidationGroup to its required changeset type and validation group, and
 * to an optional previous group in the same table.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Ted.Model.Enums;
using Welnevel.Model.Core.Infrastructure;
using Welnevel.Model.Core.Infrastructure.API;
using System.Data.Entity;
using System.Data.Entity.Spatial;

namespace Welnevel.Ted.Model.Entities
{
	public class ChangesetTypeValidationGroupMapper : IEntityMapper
	{
		public void Map(DbModelBuilder modelBuilder)
		{
			#region Concurrency
			modelBuilder.Entity<ChangesetTypeValidationGroup>().Property(t => t.RowVersion).IsRowVersion();
			#endregion

			modelBuilder.Entity<ChangesetTypeValidationGroup>().
				HasRequired(t => t.ChangesetType).
				WithMany(t => t.ValidationGroups).
				HasForeignKey(c => c.ChangesetTypeId);

			modelBuilder.Entity<ChangesetTypeValidationGroup>().
				HasRequired(t => t.ValidationGroup).
				WithMany().
				HasForeignKey(c => c.ValidationGroupId);

			// Self-reference: a null PreviousValidationGroupId starts a chain, and one group may
			// have several followers in NextValidationGroups, so the groups can form a tree rather
			// than a single list.
			modelBuilder.Entity<ChangesetTypeValidationGroup>().
				HasOptional(t => t.PreviousValidationGroup).
				WithMany(t => t.NextValidationGroups).
				HasForeignKey(c => c.PreviousValidationGroupId);
		}
	}
}
