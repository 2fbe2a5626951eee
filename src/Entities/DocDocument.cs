using Ted.Model.Enums;
using Welnevel.Model.Core.Infrastructure;
using System.Collections.Generic;
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Welnevel.Ted.Model.Entities
{
	/// <summary>
	/// ZVD
	/// </summary>
	public class DocDocument : LightDeletableEntity
	{
		/// <summary>
		/// Sets YearNumber to the current local year of the machine that creates the object; a
		/// document loaded from the database takes the stored value instead.
		/// </summary>
		public DocDocument()
		{
			Attachments = new List<DocAttachment>();
			Regions = new List<DocRegion>();
			YearNumber = DateTime.Now.Year;

			#region Navigation
			Changesets = new List<Changeset>();
			#endregion
		}

		#region Komponenty ZVD

		#region Znenie Pracovneho predpisu - pouzivat len u veobecnych pracovnych predpisov

		/// <summary>
		/// Document type
		/// </summary>
		[Required]
		public int DocumentTypeId { get; set; }
		/// <summary>
		/// Required; the mapper links it through DocumentTypeId with no inverse collection.
		/// </summary>
		public virtual DocDocumentType DocumentType { get; set; }

		/// <summary>
		/// Popis zpracovaveneho uzemia ZVD
		/// </summary>
		[Required]
		public string Description { get; set; }
		#endregion

		#region Predmet poskytnutia udajov - pouzivat len v pripade overovania obvodu budovy alebo pozemku
		/// <summary>
		/// Cislo obvodu budovy
		/// </summary>
		public string Building { get; set; }

		/// <summary>
		/// Cislo parcely
		/// </summary>
		public string Parcel { get; set; }
		#endregion

		#region Geodeticke informacie

		/// <summary>
		/// Spolecnost vykonavajuca geodeticke pracee, ZVD vyhotovil
		/// </summary>
		public int? AuthorCompanyId { get; set; }
		/// <summary>
		/// Optional; null when no authoring company is recorded.
		/// </summary>
		public virtual DocCompany AuthorCompany { get; set; }

		/// <summary>
		/// Autorizovany geodet, ZVD vyhotovil
		/// </summary>
		public int? AuthorGeodesistId { get; set; }
		/// <summary>
		/// Optional; the company and the geodesist are set independently.
		/// </summary>
		public virtual DocAuthorisedGeodesist AuthorGeodesist { get; set; }

		/// <summary>
		/// Rok vyhotovenia ZVD
		/// </summary>
		public int? AuthorYear { get; set; }

		/// <summary>
		/// Mesiac vyhotovenia ZVD
		/// </summary>
		public int? AuthorMonth { get; set; }

		#endregion

		#region V pripade overovania obvodu budovy alebo pozemku
		/// <summary>
		/// Cislo budovy, vrcholu budovy
		/// </summary>
		public int? BuildingId { get; set; }
		/// <summary>
		/// Paired with BuildingId; both stay null unless a building or parcel is being checked.
		/// </summary>
		public int? ParcelId { get; set; }
		#endregion

		#endregion

		#region Entity properties
		/// <summary>
		/// Citla musia zacinat hodnotami vacsmi akou maju cisla vrcholov v KMD
		/// Za cislami budou oznacenia v tvare N+cislo, ktore oznacuje, ze bod v INFO o bode je evidovany len v ZBGIS
		/// Cisla vrcholov v KMD nebudu menene aby sa zachovala informacna hodnota
		/// Pri vyhodnoteni citla z ZBGIS vo viacerych ZVD sa nelakujeme pouzit ci to je vrsok budovy alebo pozemku -> operatora obmedzuje Model, ktory uz pri zalozeni noveho ZVD nacita budovy aj parcely
		/// Pri evident. vrcholov budov a parciel v ZBGIS nesmu recyklovat cisla vrcholov ZBGIS pri rozdelovani budov a parciel v ZBGIS
		/// Interne ostatne medzi sebou ZBGIS nema problem recyklovat
		/// </summary>

		/// <summary>
		/// Referencny kod, unikatne ID ZVD
		/// </summary>
		public string ReferenceCode { get; set; }

		/// <summary>
		/// Serove cislo v ramci roka
		/// </summary>
		public int DocNumber { get; set; }

		/// <summary>
		/// Rok serie
		/// </summary>
		public int YearNumber { get; set; }

		/// <summary>
		/// User id
		/// </summary>
		public int? CreatorId { get; set; }

		/// <summary>
		/// User id
		/// </summary>
		public int? EditorId { get; set; }

		/// <summary>
		/// Collection of Attachments
		/// </summary>
		public virtual IList<DocAttachment> Attachments { get; set; }

		/// <summary>
		/// Collection of Regions
		/// </summary>
		public virtual IList<DocRegion> Regions { get; set; }
		#endregion
		
		#region Changesets

		/// <summary>
		/// Kolekce changesetu
		/// </summary>
		public virtual IList<Changeset> Changesets { get; set; }

		/// <summary>
		/// Not stored; the id of the first linked changeset, or null when there are none.
		/// </summary>
		[NotMapped]
		public int? ChangesetId
		{
			get
			{
				if ((Changesets != null) && Changesets.Any())
					return Changesets.First().Id;
				else
					return null;
			}
		}

		/// <summary>
		/// Not stored; the first linked changeset, or null; any further changesets are ignored
		/// here.
		/// </summary>
		[NotMapped]
		public Changeset Changeset
		{
			get
			{
				if ((Changesets != null) && Changesets.Any())
					return Changesets.First();
				else
					return null;
			}
		}

		#endregion
		
		/// <summary>
		/// Pocet pripojenych prilozeni
		/// </summary>
		[NotMapped]
		public int AttachmentsCount
		{
			// Counts only attachments that are not soft-deleted; e.g. three loaded with one
			// deleted gives 2. Reading it loads Attachments.
			get
			{
				return Attachments.Count(x => !x.IsDeleted);
			}
		}

		#region Externí zdroj
		/// <summary>
		/// Externí zdroj
		/// </summary>
		public DocExternalSourceEnum ExtSource { get; set; }
		/// <summary>
		/// Together with ExtSource this identifies the record in the external system; null for
		/// local documents.
		/// </summary>
		public int? ExtId { get; set; }	// ID v externím systému
		public string ExtCode { get; set; }
		public DateTime? ExtEdited { get; set; }
		public bool ExtIsDeleted { get; set; }
		/// <summary>
		/// Tracks whether the local copy matches the external record.
		/// </summary>
		public ExternalSyncStateEnum ExtSyncState { get; set; }
		#endregion
	}
}
