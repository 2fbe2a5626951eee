/*
 * Registers DocDocumentType's inherited RowVersion as an optimistic concurrency token; the Name
 * requirement comes from the Required attribute on the entity.
 */
using Welnevel.Model.Core.Infrastructure;
using Welnevel.Model.Core.Infrastructure.API;
using System.Data.Entity;
using System.Data.Entity.Spatial;
using Ted.Model.Enums;

namespace Welnevel.Ted.Model.Entities
{
	/// <summary>
	/// Only the concurrency setting is mapped here.
	/// </summary>
	public class DocDocumentTypeMapper : IEntityMapper
	{
		public void Map(DbModelBuilder modelBuilder)
		{
			#region Concurrency
			modelBuilder.Entity<DocDocumentType>().Property(t => t.RowVersion).IsRowVersion();
			#endregion
		}
	}
}
