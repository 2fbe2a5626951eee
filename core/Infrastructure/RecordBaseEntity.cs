/*
 * An entity base whose Created and Edited the repository stamps. Edited stays null until the first
 * Update.
 */
using System;
using Welnevel.Model.Core.Infrastructure.API;

namespace Welnevel.Model.Core.Infrastructure
{
    public abstract class RecordBaseEntity : BaseEntity, IRecordBaseEntity
    {
        public DateTime Created { get; set; }

        public DateTime? Edited { get; set; }
    }
}
