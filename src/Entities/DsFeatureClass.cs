using System;

namespace Welnevel.Ted.Model.Entities
{
  using Welnevel.Model.Core.Infrastructure;
  using Welnevel.Model.Core.Infrastructure.API;
  using Welnevel.Ted.Model.Enums;

  /// <summary>
  /// A feature class read from an SDE instance. It derives from BaseEntity, so it declares its
  /// soft-delete members itself instead of inheriting LightDeletableEntity.
  /// </summary>
  public class DsFeatureClass : BaseEntity, ILightDeletableEntity
  {
    #region ILightDeletableEntity

    public DateTime Created { get; set; }

    public DateTime? Edited { get; set; }

    public bool IsDeleted { get; set; }

    #endregion

    /// <summary>
    /// SDE instance, ze které se prvky pro FC načítají
    /// </summary>
    public int SdeId { get; set; }

    /// <summary>
    /// FeatureClassMapper makes this required. SdeId must reference an existing DscSde, whose
    /// FeatureClasses collection is the inverse side.
    /// </summary>
    public virtual DscSde Sde { get; set; }

    /// <summary>
    /// Identifikátor FeatureClass podle ObjectID ze SDE.
    /// </summary>
    public string Uuid { get; set; }

    /// <summary>
    /// Název FeatureClass, která byla v SDE. FeatureClass je zde vždy pouze jednou nezávisle na pojmenování SDE.
    /// </summary>
    public string Name { get; set; }

    public string FeatureDatasetName { get; set; }

    /// <summary>
    /// Zda je feature class editovatelná z prostředí aplikace.
    /// </summary>
    public bool IsEditable { get; set; }

    /// <summary>
    /// Definuje zda se mají prvky z FTG případně z kontraktů napojených na tuhle FC exportovat do změny.
    /// </summary>
    public bool IsExportedByCreator { get; set; }

    public GeometryTypeEnum GeometryType { get; set; }
  }
}
