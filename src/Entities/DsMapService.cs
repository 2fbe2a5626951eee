/*
 * Describes a map service hosted on a DscMapServer and stores its path relative to that server. It
 * builds the full address when asked, and the error fields hold view state only.
 */
namespace Welnevel.Ted.Model.Entities
{
  using System.ComponentModel.DataAnnotations.Schema;

  using Welnevel.Model.Core.Infrastructure;
  using Welnevel.Ted.Model.Enums;

  public class DsMapService : LightDeletableEntity
  {
    public MapServiceTypeEnum MapServiceType { get; set; }

    public int MapServerId { get; set; }

    public virtual DscMapServer MapServer { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public string RelativeUrl { get; set; }

    public string Folder { get; set; }

    public string VisibleLayersIds { get; set; }

    #region View properties

    [NotMapped]
    public string Url
    {
      get
      {
        // Joins the server Url and RelativeUrl with a slash, so server Url "a" and RelativeUrl "b"
        // give "a/b". Returns null when MapServer is not set.
        return this.MapServer == null ? null : string.Format("{0}/{1}", this.MapServer.Url, this.RelativeUrl);
      }
    }

    [NotMapped]
    public bool HasError { get; set; }

    [NotMapped]
    public string ErrorMessage { get; set; }

    #endregion
  }
}
