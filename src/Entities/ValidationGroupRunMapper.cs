/*
 * Requires each ValidationGroupRun to belong to a ChangesetValidation, appearing in its
 * ValidationGroupRuns, and to a ValidationGroup, which keeps no collection of runs. RowVersion is
 * the concurrency token.
 */
using System.Data.Entity;
using Welnevel.Model.Core.Infrastructure.API;

namespace Welnevel.Ted.Model.Entities
{
  public class ValidationGroupRunMapper : IEntityMapper
  {
    public void Map(DbModelBuilder modelBuilder)
    {
      modelBuilder.Entity<ValidationGroupRun>().HasRequired(x => x.ChangesetValidation).WithMany(x => x.ValidationGroupRuns).HasForeignKey(x => x.ChangesetValidationId);
      modelBuilder.Entity<ValidationGroupRun>().HasRequired(x => x.ValidationGroup).WithMany().HasForeignKey(x => x.ValidationGroupId);
      modelBuilder.Entity<ValidationGroupRun>().Property(x => x.RowVersion).IsRowVersion();
    }
  }
}
