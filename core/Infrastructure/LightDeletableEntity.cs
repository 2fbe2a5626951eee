/*
 * An entity that carries both the deletion flag and the record timestamps, so a repository's
 * Delete marks and stamps it rather than removing it.
 */
using Welnevel.Model.Core.Infrastructure.API;

namespace Welnevel.Model.Core.Infrastructure
{
    public abstract class LightDeletableEntity : RecordBaseEntity, ILightDeletableEntity
    {
        public bool IsDeleted { get; set; }
    }
}
