/*
 * Requires each ValidationResult to reference a Changeset, a Validation and a ValidationRun. Only
 * the run keeps its results, in its Results collection, and RowVersion is the concurrency token.
 */
using System.Data.Entity;
using Welnevel.Model.Core.Infrastructure.API;

namespace Welnevel.Ted.Model.Entities
{
  public class ValidationResultMapper : IEntityMapper
  {
    public void Map(DbModelBuilder modelBuilder)
    {
      modelBuilder.Entity<ValidationResult>().HasRequired(x => x.Changeset).WithMany().HasForeignKey(x => x.ChangesetId);
      modelBuilder.Entity<ValidationResult>().HasRequired(x => x.Validation).WithMany().HasForeignKey(x => x.ValidationId);
      modelBuilder.Entity<ValidationResult>().HasRequired(x => x.ValidationRun).WithMany(x => x.Results).HasForeignKey(x => x.ValidationRunId);
      modelBuilder.Entity<ValidationResult>().Property(x => x.RowVersion).IsRowVersion();
    }
  }
}
