using System.ComponentModel.DataAnnotations.Schema;
using Welnevel.Model.Core.Enums;

namespace Welnevel.Model.Core.Infrastructure
{
    /// <summary>
    /// A part of an entity that shares its principal's row and key, so it has no row version of
    /// its own.
    /// </summary>
    public abstract class SplitBaseEntity
    {
        public int Id { get; set; }

        [NotMapped]
        public ObjectState ObjectState { get; set; }
    }
}
