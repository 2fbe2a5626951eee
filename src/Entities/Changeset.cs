using Welnevel.Model.Core.Infrastructure;
using Ted.Model.Enums;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations.Schema;
using System;
using Welnevel.Model.Core.Infrastructure.API;
using System.Data.Entity;
using System.Data.Entity.Spatial;

namespace Welnevel.Ted.Model.Entities
{
	/// <summary>
	/// Changeset
	/// </summary>
	public class Changeset : LightDeletableEntity
	{
		/// <summary>
		/// Starts with an empty document list so DocumentId and DocumentName can be read on a new
		/// changeset without a null check.
		/// </summary>
		public Changeset()
		{
			Documents = new List<DocDocument>();
		}

		/// <summary>
		///  Typ changesetu
		/// </summary>
		public int ChangesetTypeId { get; set; }

		public virtual ChangesetType ChangesetType { get; set; }

		/// <summary>
		/// Současný stav
		/// </summary>
		public ChangesetStateEnum State { get; set; }

		/// <summary>
		/// Libovolný název
		/// </summary>
		public string Title { get; set; }

		/// <summary>
		/// Pro jakou roli je changeset viditelný
		/// </summary>
		public TedAccessRoleEnum VisibleForRole { get; set; }

		#region Přiřazení

		/// <summary>
		/// Předáno organizaci
		/// </summary>
		public int? AssigneeOrganizationId { get; set; }

		/// <summary>
		/// Optional; a changeset may be assigned to an organization, a user, both or neither.
		/// </summary>
		public virtual Organization AssigneeOrganization { get; set; }
		/// <summary>
		/// Předáno konkrétnímu uživateli
		/// </summary>
		public int? AssigneeUserId { get; set; }
		public virtual AppUser AssigneeUser { get; set; }
		#endregion

		#region Zpracování
		/// <summary>
		/// Poslední datum exportu do výchozího stavu
		/// </summary>
		public DateTime? LastSourceProcessed { get; set; }

		/// <summary>
		/// Výsledek posledního exportu do výchozího stavu
		/// </summary>
		public bool? LastSourceResult { get; set; }

		/// <summary>
		/// Poslední datum exportu do pracovního stavu
		/// </summary>
		public DateTime? LastDraftProcessed { get; set; }

		/// <summary>
		/// Výsledek posledního exportu do pracovního stavu
		/// </summary>
		public bool? LastDraftResult { get; set; }

		/// <summary>
		/// Datum první akce check out
		/// </summary>
		public DateTime? FirstCheckOut { get; set; }

		/// <summary>
		/// Datum poslední akce check out
		/// </summary>
		public DateTime? LastCheckOut { get; set; }

		/// <summary>
		/// Výsledek poslední akce check out
		/// </summary>
		public bool? LastCheckOutResult { get; set; }

		/// <summary>
		/// Datum akce check in
		/// </summary>
		public DateTime? LastCheckIn { get; set; }

		/// <summary>
		/// Výsledek poslední akce check in
		/// </summary>
		public bool? LastCheckInResult { get; set; }

		/// <summary>
		/// Výsledek validace
		/// </summary>
		public bool? LastValidationResult { get; set; }

		/// <summary>
		/// Datum provedení validace
		/// </summary>
		public DateTime? Validated { get; set; }

		#region Obchůzky
		/// <summary>
		/// Datum kdy byl changeset odeslán na kontrolu
		/// </summary>
		public DateTime? Finished { get; set; }

		/// <summary>
		/// Datum kdy byl changeset uzavřen
		/// </summary>
		public DateTime? Closed { get; set; }

		/// <summary>
		/// Kontrolující
		/// </summary>
		public int? ReviewerId { get; set; }

		/// <summary>
		/// Optional; stays null until a reviewer is set.
		/// </summary>
		public virtual AppUser Reviewer { get; set; }

		/// <summary>
		/// Koncové datum akce kontrola
		/// </summary>
		public DateTime? Reviewed { get; set; }

		/// <summary>
		/// Výsledek akce kontrola
		/// </summary>
		public bool? LastReviewResult { get; set; }
		#endregion

		#region Replikace

		/// <summary>
		/// Datum replikace changesetu
		/// </summary>
		public DateTime? Replicated { get; set; }

		/// <summary>
		/// Výsledek replikace
		/// </summary>
		public bool? LastReplicationResult { get; set; }

		#endregion
		#endregion

		/// <summary>
		/// Globalni Id changesetu, je-li v uzivatelske DB
		/// </summary>
		public Guid GlobalId { get; set; }

		#region Geometrie

		/// <summary>
		/// Area check-outu
		/// </summary>
		public bool HasEditArea { get; set; }

		/// <summary>
		/// Bounding box editarea check-outu
		/// pozn. - Anotace se odděleně, mají se editovat ve SDE, 
		/// protože je to polygon bez výplně
		/// </summary>
		public DbGeometry EditAreaEnvelope { get; set; }

		/// <summary>
		/// Velikost plochy editarea check-outu
		/// </summary>
		public int EditAreaSize { get; set; }

		/// <summary>
		/// Area check-out je v konfliktu s jiným check-outem
		/// </summary>
		public bool HasEditAreaConflict { get; set; }

		/// <summary>
		/// Check-out pro tento changeset existuje
		/// </summary>
		public bool HasFirstCheckOut { get; set; }

		/// <summary>
		/// Check-out pro tento changeset existuje
		/// </summary>
		public bool HasCheckOut { get; set; }

		/// <summary>
		/// Check-in pro tento changeset existuje
		/// </summary>
		public bool HasCheckIn { get; set; }

		#endregion

		#region Reklamace

		/// <summary>
		/// Reklamovaný changeset
		/// </summary>
		public int? ReclamationChangesetId { get; set; }
		/// <summary>
		/// Self reference to the changeset this one reclaims; the mapper gives it no inverse
		/// collection.
		/// </summary>
		public virtual Changeset ReclamationChangeset { get; set; }

		/// <summary>
		/// Rodičovský changeset (ancestor)
		/// při Megreování se vytváří nový changeset z předků (ancestor/descendat)
		/// </summary>
		public int? AncestorChangesetId { get; set; }
		/// <summary>
		/// Self reference used when merging; like the reclamation link, it has no inverse
		/// collection.
		/// </summary>
		public virtual Changeset AncestorChangeset { get; set; }

		#endregion

		/// <summary>
		/// Zablokováno uživatelským procesem
		/// </summary>
		public int? LockedByProcessId { get; set; }

		/// <summary>
		/// Many-to-many through ChangesetsDocuments, so one document may belong to several
		/// changesets.
		/// </summary>
		public virtual IList<DocDocument> Documents { get; set; }

		/// <summary>
		/// Required split part stored in the same Changesets row; it holds the geometry and
		/// check-out/check-in blobs so these load only on demand.
		/// </summary>
		public virtual ChangesetData Data { get; set; }

		/// <summary>
		/// Not stored; the id of the first linked document, or null when there are none.
		/// </summary>
		[NotMapped]
		public int? DocumentId
		{
			get
			{
				// With several documents, First() depends on collection order, so the result is
				// not guaranteed to be stable.
				if ((Documents != null) && Documents.Any())
					return Documents.First().Id;
				else
					return null;
			}
		}

		/// <summary>
		/// Not stored; the first document's description on one line, or null when there are none.
		/// </summary>
		[NotMapped]
		public string DocumentName
		{
			get
			{
				string result = null;
				if ((Documents != null) && Documents.Any())
				{
					// Only Environment.NewLine is replaced, so "A\r\nB" on Windows gives "A, B"
					// while a lone "\n" stays as it is.
					result = Documents.First().Description.Replace(Environment.NewLine, ", ");
				}

				return result;
			}
		}
	}
}
