/*
 * Maps DocAttachment and DocAttachmentData onto one DocAttachments table, so the FileData blob
 * loads only when Data is requested; FileName is required and RowVersion is the concurrency token.
 */
using Welnevel.Model.Core.Infrastructure;
using Welnevel.Model.Core.Infrastructure.API;
using System.Data.Entity;
using System.Data.Entity.Spatial;
using Ted.Model.Enums;

namespace Welnevel.Ted.Model.Entities
{
	public class DocAttachmentMapper : IEntityMapper
	{
		public void Map(DbModelBuilder modelBuilder)
		{
			modelBuilder.Entity<DocAttachment>().Property(t => t.FileName).IsRequired();

			#region Concurrency
			modelBuilder.Entity<DocAttachment>().Property(t => t.RowVersion).IsRowVersion();
			#endregion

			#region Base entity
			// WithRequiredPrincipal makes DocAttachment the principal; the data part shares its
			// Id.
			modelBuilder.Entity<DocAttachment>()
				.HasKey(pk => pk.Id)
				.ToTable("DocAttachments")
				.HasRequired(c => c.Data).WithRequiredPrincipal();
			#endregion

			#region Split sub-entity
			modelBuilder.Entity<DocAttachmentData>()
				.HasKey(pk => pk.Id)
				.ToTable("DocAttachments");
			#endregion

		}
	}
}
