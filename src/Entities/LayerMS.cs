namespace Welnevel.Ted.Model.Entities
{
  /// <summary>
  /// A layer over one map service. The relationship is required, so MapServiceId must reference an
  /// existing DsMapService.
  /// </summary>
  public class LayerMS : Layer
  {
    /// <summary>
    /// Foregin key na MapService
    /// </summary>
    public int MapServiceId { get; set; }

    public virtual DsMapService MapService { get; set; }

    public string VisibleLayersIds { get; set; }
  }
}
