using System;

namespace Welnevel.Ted.Model.Entities
{
  using System.ComponentModel.DataAnnotations.Schema;
  using System.IO;
  using System.Windows.Media;
  using System.Windows.Media.Imaging;

  using Welnevel.Model.Core.Infrastructure;

  public class FeatureType : LightDeletableEntity
  {
    /// <summary>
    /// Caches the decoded symbol. It is filled once on first read and never cleared, so later
    /// changes to Data.SymbolImage or HasSymbolImage are not reflected.
    /// </summary>
    private ImageSource _viewImageSource;

    /// <summary>
    /// foreign key, FeatureType.Code je realizován pomocí FeatureClass.Name
    /// </summary>
    public int? FeatureClassId { get; set; }

    public virtual DsFeatureClass FeatureClass { get; set; }

    /// <summary>
    /// foreign key
    /// </summary>
    public int FeatureTypeGroupId { get; set; }

    public virtual FeatureTypeGroup FeatureTypeGroup { get; set; }

    /// <summary>
    /// Kód prvku 
    /// </summary>
    public int Code { get; set; }

    /// <summary>
    /// Název prvku
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Název FeatureClass kde se budou prvky vkládat.
    /// </summary>
    public string DesignedFeatureClassName { get; set; }

    /// <summary>
    /// Zda má prvek ikonu v ted.ViewImage
    /// </summary>
    public bool HasSymbolImage { get; set; }

    #region CADProperties

    /// <summary>
    /// Úroveň kótování (Z). CAD vlastnost
    /// </summary>
    public int CadLevel { get; set; }

    /// <summary>
    /// Barva (R, G, B). CAD vlastnost
    /// </summary>
    public int CadColor { get; set; }

    /// <summary>
    /// Šířka [mm] literalu. CAD vlastnost
    /// </summary>
    public double CadWidth { get; set; }

    /// <summary>
    /// Styl (X). CAD vlastnost
    /// </summary>
    public int CadStyle { get; set; }

    /// <summary>
    /// Kolekce symbolek načítaných z knihovny ted_tables.dgn. CAD vlastnost.
    /// </summary>
    public string CadCell { get; set; }

    /// <summary>
    /// Font (0 základní, ostatní dle nastavení stylů v hlavičce) literalu. CAD vlastnost.
    /// </summary>
    public int CadFont { get; set; }
    #endregion

    public bool IsPolygonizeInput { get; set; }

    public virtual FeatureTypeData Data { get; set; }

    #region View properties

    [NotMapped]
    public bool? HasStyle { get; set; }

    [NotMapped]
    public ImageSource SymbolImageSource
    {
      get
      {
        // Decodes only when HasSymbolImage is set and the bytes are present. Reading Data can load
        // the split FeatureTypeData part of the row.
        if (this._viewImageSource == null && this.HasSymbolImage && this.Data != null && this.Data.SymbolImage != null)
        {
          this._viewImageSource = this.BytesToImage(this.Data.SymbolImage);
        }

        return this._viewImageSource;
      }
    }

    private BitmapImage BytesToImage(byte[] imageData)
    {
      BitmapImage bitmap = null;

      // Missing or empty bytes yield no image instead of a decode attempt.
      if (imageData == null || imageData.Length == 0)
      {
        return null;
      }

      try
      {
        bitmap = new BitmapImage();

        using (MemoryStream ms = new MemoryStream(imageData))
        {
          ms.Position = 0;
          bitmap.BeginInit();
          // PreservePixelFormat keeps the stored pixel format instead of letting the decoder pick
          // one.
          bitmap.CreateOptions = BitmapCreateOptions.PreservePixelFormat;
          // OnLoad reads the whole stream during EndInit, which is what allows the MemoryStream to
          // be disposed straight afterwards.
          bitmap.CacheOption = BitmapCacheOption.OnLoad;
          bitmap.UriSource = null;
          bitmap.StreamSource = ms;
          bitmap.EndInit();
        }

        // Freezing makes the bitmap read-only and usable from threads other than the one that
        // created it.
        bitmap.Freeze();
      }
      catch (Exception)
      {
        // Bytes that do not decode give no image, as missing bytes do.
        bitmap = null;
      }

      return bitmap;
    }
    #endregion
  }
}
