using System;
using Welnevel.Model.Core.Infrastructure;
using Welnevel.Model.Core.Infrastructure.API;

namespace Welnevel.Ted.Model.Entities
{
  /// <summary>
  /// Vrstva mapy. Vrstva mapy má nastaveny vlastnosti Order, které určují jak se budou jednotlivé
  /// vrstvy mapy vykreslovat. Vrstva mapy má také nastaveny rozsahy Min a Max pro její zobrazování. Pokud je pro příslušnou vrstvu mapy způsoben filtr, pak je vrstva mapy filtrována podle definice tohto filtru nastaveného v 
  /// jejím FilterExpression.
  /// </summary>
  public abstract class Layer : BaseEntity, ILightDeletableEntity
  {
    /// <summary>
    /// Created, Edited and IsDeleted fulfil ILightDeletableEntity here, because Layer derives from
    /// BaseEntity rather than LightDeletableEntity.
    /// </summary>
    public DateTime Created { get; set; }

    /// <summary>
    /// Nullable, so a layer can be saved with no edit time recorded.
    /// </summary>
    public DateTime? Edited { get; set; }

    /// <summary>
    /// Soft-delete flag: a deleted layer stays in the table, and queries have to filter on it
    /// themselves.
    /// </summary>
    public bool IsDeleted { get; set; }

    /// <summary>
    /// Foregin key na typ cs (Revize, ..?)
    /// </summary>
    public int ChangesetTypeId { get; set; }

    /// <summary>
    /// LayerMapper configures no relationship for this navigation, so Entity Framework pairs it
    /// with ChangesetTypeId by naming convention.
    /// </summary>
    public virtual ChangesetType ChangesetType { get; set; }

    /// <summary>
    /// Název
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Popis
    /// </summary>
    public string Description { get; set; }

    /// <summary>
    /// Výrazy pro filtrování hodnot atributů prvků mapy reprezentovaných touto vrstvou mapy.
    /// </summary>
    public string FilterExpression { get; set; }

    /// <summary>
    /// Zda kontrakt vrstvy se exportuje do mobilní aplikace.
    /// </summary>
    public bool IsVisible { get; set; }

    /// <summary>
    /// Změna vrstvy se exportuje do změny z titulu uživatele. Ukládat přechozí hodnoty změnami
    /// </summary>
    public bool IsEditable { get; set; }

    /// <summary>
    /// Změny pro tuhle vrstvu se exportují do zvláštního xml
    /// </summary>
    public bool IsManager { get; set; }

    /// <summary>
    /// Podkladová mapa
    /// </summary>
    public bool IsBasemap { get; set; }

    /// <summary>
    /// Z originálního xml
    /// </summary>
    public bool IsAerial { get; set; }

    /// <summary>
    /// Slouží pro vytvoření nové definiční listiny (ChangesetData - source=NEW), pro end user aplikaci. Každým clickem se vloží nový prvek. Editační oblast se dříve reprezntovala jako graphics.
    /// Dnes se jedná jako o nový typ změn.
    /// </summary>
    public bool IsEditArea { get; set; }

    /// <summary>
    /// Minimální scale pro zobrazování kontraktu v mobilní aplikaci
    /// </summary>
    public int MinScale { get; set; }

    /// <summary>
    /// Maximální scale pro zobrazování kontraktu v mobilní aplikaci
    /// </summary>
    public int MaxScale { get; set; }

    /// <summary>
    /// Řazení cml vrstev Katastr = 1, Revize = 2
    /// </summary>
    public int Order { get; set; }
  }
}
