/*
 * Names a set of validations. The many-to-many link between groups and Validation goes through a
 * join table configured in ValidationGroupMapper.
 */
using System.Collections.Generic;

namespace Welnevel.Ted.Model.Entities
{
  using Welnevel.Model.Core.Infrastructure;

  public class ValidationGroup : LightDeletableEntity
  {
    public ValidationGroup()
    {
      this.Validations = new List<Validation>();
    }


    /// <summary>
    /// Název skupiny validací.
    /// </summary>
    public string Name { get; set; }

    #region Navigation attributes

    public virtual IList<Validation> Validations { get; set; }

    #endregion
  }
}
