using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using Welnevel.Model.Core.Infrastructure;

namespace Welnevel.Ted.Model.Entities
{
  public class Validation : LightDeletableEntity
  {
    /// <summary>
    /// Starts with an empty list, so ValidationGroupNames works on a new instance.
    /// </summary>
    public Validation()
    {
      this.ValidationGroups = new List<ValidationGroup>();
    }

    /// <summary>
    /// Název validace.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Popis validace
    /// </summary>
    public string Description { get; set; }

    public bool IsEnabled { get; set; }

    /// <summary>
    /// Název procedury v tool aplikaci, která se zavolá. Mělo by to logicky být 1:1.
    /// </summary>
    public string ToolName { get; set; }

    #region Navigation attributes

    public virtual IList<ValidationGroup> ValidationGroups { get; set; }

    #endregion

    #region View properties

    /// <summary>
    /// Concat ValidationGroup.Name for View purposes.
    /// </summary>
    [NotMapped]
    public string ValidationGroupNames
    {
      get
      {
        // Skips soft-deleted groups and sorts by name. Example: groups B, A and a deleted C give
        // "A, B", and no groups give an empty string. Reading it loads ValidationGroups.
        return string.Join(", ", ValidationGroups.Where(x => x.IsDeleted == false).OrderBy(x => x.Name).Select(x => x.Name).ToArray());
      }
    }

    #endregion
  }
}
