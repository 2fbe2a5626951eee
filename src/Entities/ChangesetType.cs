using Welnevel.Model.Core.Infrastructure;
using Ted.Model.Enums;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Welnevel.Model.Core.Infrastructure.API;
using System.Data.Entity;
using System.Data.Entity.Spatial;

namespace Welnevel.Ted.Model.Entities
{
	/// <summary>
	/// Typ changesetu
	/// </summary>
	public class ChangesetType : LightDeletableEntity
	{
		/// <summary>
		/// Starts all three collections empty so new types can be filled without null checks.
		/// </summary>
		public ChangesetType()
		{
			Layers = new List<Layer>();
			Changesets = new List<Changeset>();
			ValidationGroups = new List<ChangesetTypeValidationGroup>();
		}

		/// <summary>
		/// Název typu changesetu
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Nový changeset se nastaví podle toho, jaký je aktivní v dané uživatelské Db
		/// </summary>
		public bool IsDefault { get; set; }

		/// <summary>
		/// Definice pro TOC v Izus projektu
		/// </summary>
		public string TocDefinition { get; set; }

		/// <summary>
		/// V metrech čtverečních
		/// </summary>
		public int EditAreaSizeLimit { get; set; }

		#region Navigation
		/// <summary>
		/// Inverse of Changeset.ChangesetType, set up in ChangesetMapper.
		/// </summary>
		public virtual IList<Changeset> Changesets { get; set; }
		public virtual IList<Layer> Layers { get; set; }
		/// <summary>
		/// Link rows carry the enabled and primary flags plus their order, rather than pointing at
		/// groups directly.
		/// </summary>
		public virtual IList<ChangesetTypeValidationGroup> ValidationGroups { get; set; }
		#endregion
	}
}
