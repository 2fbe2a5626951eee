using Welnevel.Model.Core.Infrastructure;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Welnevel.Ted.Model.Entities
{
    /// <summary>
    /// Typy changesetu se skupinou validačních pravidel
    /// </summary>
    public class ChangesetTypeValidationGroup : RecordBaseEntity
    {
		/// <summary>
		/// Required link back to the type; the inverse is ChangesetType.ValidationGroups.
		/// </summary>
		public int ChangesetTypeId { get; set; }
		public virtual ChangesetType ChangesetType { get; set; }

		/// <summary>
		/// Validační skupina
		/// </summary>
		public int ValidationGroupId { get; set; }
		/// <summary>
		/// Required; the group itself has no collection back to these rows.
		/// </summary>
		public virtual ValidationGroup ValidationGroup { get; set; }

		/// <summary>
		/// Je zapnuta
		/// </summary>
		public bool IsEnabled { get; set; }

		/// <summary>
		/// Je primární
		/// </summary>
		public bool IsPrimary { get; set; }

		/// <summary>
		/// Předešlá validační skupina
		/// </summary>
		public int? PreviousValidationGroupId { get; set; }

		/// <summary>
		/// Optional self reference; the groups form a tree in which null marks a starting group,
		/// and one group can have several next groups.
		/// </summary>
		public virtual ChangesetTypeValidationGroup PreviousValidationGroup { get; set; }

		/// <summary>
		/// Navazující validační skupina
		/// </summary>
		public virtual IList<ChangesetTypeValidationGroup> NextValidationGroups { get; set; }
	}
}
