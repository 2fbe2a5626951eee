using System;

namespace Welnevel.Model.Core.Infrastructure.API
{
    /// <summary>
    /// An entity whose repository stamps Created on create and Edited on every update.
    /// </summary>
    public interface IRecordBaseEntity
    {
        DateTime Created { get; set; }

        DateTime? Edited { get; set; }
    }
}
