using System.Data.Entity;

namespace Welnevel.Model.Core.Infrastructure.API
{
    /// <summary>
    /// Maps one part of the model. The data context applies every mapper of its own assembly.
    /// </summary>
    public interface IEntityMapper
    {
        void Map(DbModelBuilder modelBuilder);
    }
}
