namespace Welnevel.Model.Core.Infrastructure.API
{
    /// <summary>
    /// An entity that is never removed: deleting it sets IsDeleted and keeps the row.
    /// </summary>
    public interface ILightDeletableEntity : IRecordBaseEntity
    {
        bool IsDeleted { get; set; }
    }
}
