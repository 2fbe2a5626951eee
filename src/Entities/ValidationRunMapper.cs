/*
 * Maps each ValidationRun to one required ValidationGroupRun, which lists it in ValidationRuns. It
 * also maps each run to one required Validation that keeps no list back. Both links use explicit
 * foreign keys, and RowVersion is the concurrency token.
 */
using System.Linq.Expressions;
using System.Data.Entity;
using Welnevel.Model.Core.Infrastructure.API;

namespace Welnevel.Ted.Model.Entities
{
    public class ValidationRunMapper : IEntityMapper
    {
        public void Map(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<ValidationRun>()
                .HasRequired(x => x.ValidationGroupRun)
                .WithMany(x => x.ValidationRuns)
                .HasForeignKey(x => x.ValidationGroupRunId);

            modelBuilder.Entity<ValidationRun>()
                .HasRequired(x => x.Validation)
                .WithMany()
                .HasForeignKey(x => x.ValidationId);

            modelBuilder.Entity<ValidationRun>()
                .Property(x => x.RowVersion).IsRowVersion();
        }
    }
}
