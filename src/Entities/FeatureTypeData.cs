namespace Welnevel.Ted.Model.Entities
{
  using Welnevel.Model.Core.Infrastructure;

  /// <summary>
  /// Shares the FeatureTypes table and key with FeatureType, and holds the symbol image bytes.
  /// </summary>
  public class FeatureTypeData : SplitBaseEntity
  {
    public byte[] SymbolImage { get; set; }

    /// <summary>
    /// Content type e.g: image/png
    /// </summary>
    public string SymbolImageContentType { get; set; }
  }
}
