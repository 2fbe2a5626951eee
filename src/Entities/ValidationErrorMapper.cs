/*
 * Configures ValidationException only, marking its RowVersion as the concurrency token for
 * optimistic updates.
 */
using System.Data.Entity;
using Welnevel.Model.Core.Infrastructure.API;

namespace Welnevel.Ted.Model.Entities
{
  public class ValidationErrorMapper : IEntityMapper
  {
    public void Map(DbModelBuilder modelBuilder)
    {
      modelBuilder.Entity<ValidationException>().Property(x => x.RowVersion).IsRowVersion();
    }
  }
}
