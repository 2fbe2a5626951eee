/*
 * Only marks the inherited RowVersion of ChangesetType as a row version, so an update made from a
 * stale copy fails with a concurrency exception.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Ted.Model.Enums;
using Welnevel.Model.Core.Infrastructure;
using Welnevel.Model.Core.Infrastructure.API;
using System.Data.Entity;
using System.Data.Entity.Spatial;

namespace Welnevel.Ted.Model.Entities
{
	public class ChangesetTypeMapper : IEntityMapper
	{
		public void Map(DbModelBuilder modelBuilder)
		{
			#region Concurrency
			modelBuilder.Entity<ChangesetType>().Property(t => t.RowVersion).IsRowVersion();
			#endregion
		}
	}
}
