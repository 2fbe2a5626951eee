/*
 * Configures how Changeset is stored: its type, its self-references and document links, a
 * concurrency token, and a table split that puts Changeset and ChangesetData in the one Changesets
 * table. The base-entity block and the split sub-entity block must agree on key and table name, or
 * the split cannot be built.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Ted.Model.Enums;
using Welnevel.Model.Core.Infrastructure;
using Welnevel.Model.Core.Infrastructure.API;
using System.Data.Entity;
using System.Data.Entity.Spatial;

namespace Welnevel.Ted.Model.Entities
{
	public class ChangesetMapper : IEntityMapper
	{
		public void Map(DbModelBuilder modelBuilder)
		{
			modelBuilder.Entity<Changeset>().
				HasRequired(t => t.ChangesetType).
				WithMany(t => t.Changesets).
				HasForeignKey(c => c.ChangesetTypeId);

			// Reclamation and ancestor links point to other changesets; WithMany() without an
			// argument gives no reverse collection.
			modelBuilder.Entity<Changeset>().
				HasOptional(t => t.ReclamationChangeset).
				WithMany().
				HasForeignKey(c => c.ReclamationChangesetId);

			modelBuilder.Entity<Changeset>().
				HasOptional(t => t.AncestorChangeset).
				WithMany().
				HasForeignKey(c => c.AncestorChangesetId);

			modelBuilder.Entity<Changeset>().Property(t => t.EditAreaEnvelope).
				HasColumnName("ShapeEnvelope");

			// Many-to-many through the ChangesetsDocuments join table, where ChangesetId refers to
			// Changesets and DocumentId refers to the document.
			modelBuilder.Entity<Changeset>().
				HasMany(t => t.Documents).
				WithMany(t => t.Changesets).
				Map(x =>
				{
					x.MapLeftKey("ChangesetId");
					x.MapRightKey("DocumentId");
					x.ToTable("ChangesetsDocuments");
				});

			#region Concurrency
			modelBuilder.Entity<Changeset>().Property(t => t.RowVersion).IsRowVersion();
			#endregion

			#region Base entity
			modelBuilder.Entity<Changeset>()
				.HasKey(pk => pk.Id)
				.ToTable("Changesets")
				.HasRequired(c => c.Data).WithRequiredPrincipal();
			#endregion

			#region Split sub-entity
			modelBuilder.Entity<ChangesetData>().Property(t => t.EditArea).
				HasColumnName("Shape");

			modelBuilder.Entity<ChangesetData>()
			.HasKey(pk => pk.Id)
			.ToTable("Changesets");
			#endregion
		}
	}
}
