/*
 * Lookup of document types referenced by DocDocument.DocumentTypeId; Name is required, Description
 * is optional.
 */
using Welnevel.Model.Core.Infrastructure;
using System.ComponentModel.DataAnnotations;
using Ted.Model.Enums;

namespace Welnevel.Ted.Model.Entities
{
	/// <summary>
	/// Typ ZVD
	/// </summary>
	public class DocDocumentType : LightDeletableEntity
	{
		[Required]
		public string Name { get; set; }
		
		public string Description { get; set; }
	}
}
