/*
 * Requires each ChangesetValidation to reference a Changeset through ChangesetId, with no
 * collection back on Changeset, and makes RowVersion its concurrency token.
 */
using System.Data.Entity;
using Welnevel.Model.Core.Infrastructure.API;

namespace Welnevel.Ted.Model.Entities
{
  public class ChangesetValidationMapper : IEntityMapper
  {
    public void Map(DbModelBuilder modelBuilder)
    {
      modelBuilder.Entity<ChangesetValidation>().HasRequired(x => x.Changeset).WithMany().HasForeignKey(x => x.ChangesetId);
      modelBuilder.Entity<ChangesetValidation>().Property(x => x.RowVersion).IsRowVersion();
    }
  }
}
