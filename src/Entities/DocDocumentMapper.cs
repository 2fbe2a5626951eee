/*
 * Configures DocDocument: a row-version token, a required document type, an optional author
 * company and geodesist, and required one-to-many links to attachments and regions.
 */
using Welnevel.Model.Core.Infrastructure;
using Welnevel.Model.Core.Infrastructure.API;
using System.Data.Entity;
using System.Data.Entity.Spatial;
using Ted.Model.Enums;

namespace Welnevel.Ted.Model.Entities
{
	public class DocDocumentMapper : IEntityMapper
	{
		public void Map(DbModelBuilder modelBuilder)
		{
			#region Concurrency
			modelBuilder.Entity<DocDocument>().Property(t => t.RowVersion).IsRowVersion();
			#endregion

			// Relations
			modelBuilder.Entity<DocDocument>().HasRequired(t => t.DocumentType).WithMany().HasForeignKey(c => c.DocumentTypeId);
			modelBuilder.Entity<DocDocument>().HasOptional(t => t.AuthorCompany).WithMany().HasForeignKey(c => c.AuthorCompanyId);
			modelBuilder.Entity<DocDocument>().HasOptional(t => t.AuthorGeodesist).WithMany().HasForeignKey(c => c.AuthorGeodesistId);

			// Attachments and regions have no navigation back to the document, and their
			// DocumentId is required, so none of them can exist without a document.
			modelBuilder.Entity<DocDocument>().HasMany(t => t.Attachments).WithRequired().HasForeignKey(c => c.DocumentId);
			modelBuilder.Entity<DocDocument>().HasMany(t => t.Regions).WithRequired().HasForeignKey(c => c.DocumentId);
		}
	}
}
