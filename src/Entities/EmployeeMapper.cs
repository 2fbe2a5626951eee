/*
 * Marks Employee's inherited RowVersion as its Entity Framework row-version concurrency token, so
 * saving a stale copy fails.
 */
using System.Data.Entity.ModelConfiguration;
using Welnevel.Model.Core.Infrastructure.API;

namespace Welnevel.Ted.Model.Entities
{
    public class EmployeeMapper : IEntityMapper
    {
        public void Map(System.Data.Entity.DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Employee>()
                .Property(x => x.RowVersion).IsRowVersion();
        }
    }
}
