/*
 * A named category that owns a list of FeatureTypeGroup items.
 */
using Welnevel.Model.Core.Infrastructure;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Welnevel.Ted.Model.Entities
{
	/// <summary>
	/// Kategorie typů objektů
	/// </summary>
	public class FeatureTypeCategory : LightDeletableEntity
	{
		/// <summary>
		/// The constructor creates an empty list, so a new category can take groups without a null
		/// check.
		/// </summary>
		public FeatureTypeCategory()
		{
			#region Navigation
			FeatureTypeGroups = new List<FeatureTypeGroup>();
			#endregion
		}

		public string Name { get; set; }

		#region Navigation
		public virtual IList<FeatureTypeGroup> FeatureTypeGroups { get; set; }
		#endregion

	}
}
