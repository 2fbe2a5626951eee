/*
 * Marks Organization.RowVersion as the concurrency token, so an update fails if the row changed
 * after it was read.
 */
using System.Data.Entity;
using Welnevel.Model.Core.Infrastructure.API;

namespace Welnevel.Ted.Model.Entities
{
  public class OrganizationMapper : IEntityMapper
  {
    public void Map(DbModelBuilder modelBuilder)
    {
      modelBuilder.Entity<Organization>().Property(x => x.RowVersion).IsRowVersion();
    }
  }
}
