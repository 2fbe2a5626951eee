/*
 * Groups feature types under a required FeatureTypeCategory. Both links are configured in
 * FeatureTypeMapper and FeatureTypeGroupMapper.
 */
using System.Collections.Generic;
using Welnevel.Model.Core.Infrastructure;
using Welnevel.Ted.Model.Enums;

namespace Welnevel.Ted.Model.Entities
{
  public class FeatureTypeGroup : LightDeletableEntity
  {
    public FeatureTypeGroup()
    {
      // Starts with an empty list, so a new group can take feature types before it is saved.
      FeatureTypes = new List<FeatureType>();
    }

    public string Name { get; set; }

    public int MinCode { get; set; }

    public int MaxCode { get; set; }

    public int FeatureTypeCategoryId { get; set; }

    public virtual FeatureTypeCategory FeatureTypeCategory { get; set; }

    public bool IsReplicated { get; set; }

    public virtual IList<FeatureType> FeatureTypes { get; set; }
  }
}
