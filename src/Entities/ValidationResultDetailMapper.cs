/*
 * Makes the ValidationResult link optional through the nullable ValidationResultId, listing
 * details in the result's Details, and sets RowVersion as the concurrency token.
 */
using System.Data.Entity;
using Welnevel.Model.Core.Infrastructure.API;

namespace Welnevel.Ted.Model.Entities
{
  public class ValidationResultDetailMapper : IEntityMapper
  {
    public void Map(DbModelBuilder modelBuilder)
    {
      modelBuilder.Entity<ValidationResultDetail>().HasOptional(x => x.Result).WithMany(x => x.Details).HasForeignKey(x => x.ValidationResultId);
      modelBuilder.Entity<ValidationResultDetail>().Property(x => x.RowVersion).IsRowVersion();
    }
  }
}
