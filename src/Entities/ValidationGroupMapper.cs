/*
 * Sets the concurrency token for ValidationGroup and maps its many-to-many link with Validation
 * onto ValidationGroupsValidations. ValidationGroupId holds the group key and ValidationId holds
 * the validation key.
 */
using System.Data.Entity;
using Welnevel.Model.Core.Infrastructure.API;

namespace Welnevel.Ted.Model.Entities
{
  public class ValidationGroupMapper : IEntityMapper
  {
    public void Map(DbModelBuilder modelBuilder)
    {
      modelBuilder.Entity<ValidationGroup>().Property(x => x.RowVersion).IsRowVersion();
      // Adding an item to either side's collection adds a join row when the changes are saved.
      modelBuilder.Entity<ValidationGroup>().HasMany(x => x.Validations).WithMany(y => y.ValidationGroups).Map(x =>
        {
          x.MapLeftKey("ValidationGroupId");
          x.MapRightKey("ValidationId");
          x.ToTable("ValidationGroupsValidations");
        });
    }
  }
}
