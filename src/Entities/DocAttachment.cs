using Welnevel.Model.Core.Infrastructure;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Ted.Model.Enums;
using System;

namespace Welnevel.Ted.Model.Entities
{
	/// <summary>
	/// A file attached to a document; its content sits in a split part of the same DocAttachments
	/// row.
	/// </summary>
	public class DocAttachment : LightDeletableEntity
	{
		/// <summary>
		/// ID dokumentu
		/// </summary>
		[Required]
		public int DocumentId { get; set; }

		#region Metadata
		/// <summary>
		/// Názevk souboru
		/// </summary>
		[Required]
		public string FileName { get; set; }

		/// <summary>
		/// Je source file, jinak zobrazovací
		/// </summary>
		public bool IsSource { get; set; }

		/// <summary>
		/// Popis zobrazovací přílohy
		/// </summary>
		public string Description { get; set; }

		#region File
		/// <summary>
		/// Mime typ
		/// </summary>
		public string MimeType { get; set; }

		/// <summary>
		/// Velikost souboru v Bytech
		/// </summary>
		public int FileSize { get; set; }
		#endregion

		#region Zpracování
		/// <summary>
		/// Transformace geometrie z přílohy do změnového stavu
		/// </summary>
		public DateTime? SourceProcessed { get; set; }

		/// <summary>
		/// Výsledek posledního exportu
		/// </summary>
		public bool? LastSourceResult { get; set; }

		/// <summary>
		/// Transformace geometrie z přílohy do pracovního stavu
		/// </summary>
		public DateTime? DraftProcessed { get; set; }

		/// <summary>
		/// Výsledek posledního exportu
		/// </summary>
		public bool? LastDraftResult { get; set; }


		/// <summary>
		/// Transformace přílohy na polygon
		/// </summary>
		public DateTime? CoordsProcessed { get; set; }

		/// <summary>
		/// Výsledek převodu / Budeme mít překryvy a podobně DocAttDraft
		/// </summary>
		public bool? LastCoordsResult { get; set; }
		#endregion

		#region Zdrojové informace
		public string ImportSourceToolName { get; set; }

		#endregion

		/// <summary>
		/// Lets a caller know whether content exists without loading the blob through Data.
		/// </summary>
		public bool HasFileData { get; set; }

		/// <summary>
		/// Blob je v této entitě, nikoliv v Detail
		/// </summary>
		public virtual DocAttachmentData Data { get; set; }
	}
	#endregion
}
