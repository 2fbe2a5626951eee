namespace Welnevel.Ted.Model.Entities
{
  using Welnevel.Ted.Model.Enums;

  /// <summary>
  /// A layer over one feature type category. FeatureTypeCategoryId is required and must reference
  /// an existing category.
  /// </summary>
  public class LayerFTGC : Layer
  {
    /// <summary>
    /// Foregin key na CategoryCategory
    /// </summary>
    public int FeatureTypeCategoryId { get; set; }

    public virtual FeatureTypeCategory FeatureTypeCategory { get; set; }
  }
}
