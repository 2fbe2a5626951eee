using Welnevel.Model.Core.Infrastructure;
using System.ComponentModel.DataAnnotations;
using Ted.Model.Enums;

namespace Welnevel.Ted.Model.Entities
{
	/// <summary>
	/// Spolecnost
	/// </summary>
	public class DocCompany : LightDeletableEntity
	{
		/// <summary>
		/// IC spolecnosti
		/// </summary>
		public string IC { get; set; }

		/// <summary>
		/// Nazov spolecnosti
		/// </summary>
		[Required]
		public string Name { get; set; }

		/// <summary>
		/// Adresa spolocnosti
		/// </summary>
		public string Address { get; set; }

		/// <summary>
		/// DIC spolecnosti
		/// </summary>
		public string DIC { get; set; }

		/// <summary>
		/// Kontaktna osoba
		/// </summary>
		public string Contact { get; set; }

		/// <summary>
		/// Tel. cislo spolecnosti
		/// </summary>
		public string Phone { get; set; }

		/// <summary>
		/// Spolocnost ma opravneni na vykon ZVD
		/// </summary>
		public bool IsResValidated { get; set; }

		/// <summary>
		/// Popis
		/// </summary>
		public string Description { get; set; }

		#region Externí zdroj
		/// <summary>
		/// Externí zdroj
		/// </summary>
		public DocExternalSourceEnum ExtSource { get; set; }
		/// <summary>
		/// Id in the external source given by ExtSource; null when the company has no external
		/// record.
		/// </summary>
		public int? ExtId { get; set; }
		#endregion
	}
}
