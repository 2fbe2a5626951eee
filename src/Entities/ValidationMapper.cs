/*
 * Marks Validation.RowVersion as the concurrency token. The group links of Validation are
 * configured in ValidationGroupMapper.
 */
using System.Data.Entity;
using Welnevel.Model.Core.Infrastructure.API;

namespace Welnevel.Ted.Model.Entities
{
  public class ValidationMapper : IEntityMapper
  {
    public void Map(DbModelBuilder modelBuilder)
    {
      modelBuilder.Entity<Validation>().Property(x => x.RowVersion).IsRowVersion();
    }
  }
}
