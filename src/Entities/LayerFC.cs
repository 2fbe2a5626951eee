namespace Welnevel.Ted.Model.Entities
{
  /// <summary>
  /// A layer over one feature class. The relationship is required, so FeatureClassId must reference
  /// an existing DsFeatureClass.
  /// </summary>
  public class LayerFC : Layer
  {
    /// <summary>
    /// Foregin key na FeatureClass
    /// </summary>
    public int FeatureClassId { get; set; }

    public virtual DsFeatureClass FeatureClass { get; set; }

    public byte[] LyrFile { get; set; }
  }
}
