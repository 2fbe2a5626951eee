/*
 * Models a tree of organizations through the nullable ParentId, with Parent, Childs and Users as
 * navigation properties. Created, Edited and IsDeleted implement ILightDeletableEntity.
 */
using System;
using System.Collections.Generic;

namespace Welnevel.Ted.Model.Entities
{
  using Welnevel.Model.Core.Infrastructure;
  using Welnevel.Model.Core.Infrastructure.API;

  public class Organization : BaseEntity, ILightDeletableEntity
  {
    public DateTime Created { get; set; }

    public DateTime? Edited { get; set; }

    public bool IsDeleted { get; set; }

    public string Name { get; set; }

    public int? ParentId { get; set; }

    public override string ToString()
    {
      // A null ParentId prints as empty, for example "[Organization]: Id=5, ParentId=,
      // Name=Sales".
      return string.Format("[{0}]: Id={1}, ParentId={2}, Name={3}", GetType().Name, Id, ParentId, Name);
    }

    #region Navigation attributes

    public virtual Organization Parent { get; set; }

    public virtual IList<Organization> Childs { get; set; }

    public virtual IList<AppUser> Users { get; set; }

    #endregion
  }
}
