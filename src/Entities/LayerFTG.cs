namespace Welnevel.Ted.Model.Entities
{
  using Welnevel.Ted.Model.Enums;

  /// <summary>
  /// A layer over one feature type group. FeatureTypeGroupId is required and must reference an
  /// existing group.
  /// </summary>
  public class LayerFTG : Layer
  {
    /// <summary>
    /// Foregin key na Category
    /// </summary>
    public int FeatureTypeGroupId { get; set; }

    public virtual FeatureTypeGroup FeatureTypeGroup { get; set; }
  }
}
