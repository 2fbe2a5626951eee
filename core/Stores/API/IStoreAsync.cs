using Welnevel.Model.Core.Infrastructure;

namespace Welnevel.Model.Core.Stores.API
{
    /// <summary>
    /// A store whose queries answer Entity Framework's async operators, such as ToListAsync.
    /// </summary>
    public interface IStoreAsync<T> : IStore<T> where T : BaseEntity
    {
    }
}
