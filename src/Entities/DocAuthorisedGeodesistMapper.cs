/*
 * Adds only concurrency control for DocAuthorisedGeodesist: its RowVersion is mapped as a row
 * version checked on every update and delete.
 */
using Welnevel.Model.Core.Infrastructure;
using Welnevel.Model.Core.Infrastructure.API;
using System.Data.Entity;
using System.Data.Entity.Spatial;
using Ted.Model.Enums;

namespace Welnevel.Ted.Model.Entities
{
	public class DocAuthorisedGeodesistMapper : IEntityMapper
	{
		public void Map(DbModelBuilder modelBuilder)
		{
			#region Concurrency
			modelBuilder.Entity<DocAuthorisedGeodesist>().Property(t => t.RowVersion).IsRowVersion();
			#endregion
		}
	}
}
