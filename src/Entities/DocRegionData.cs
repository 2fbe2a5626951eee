using Welnevel.Model.Core.Infrastructure;
using System.Data.Entity.Spatial;

namespace Welnevel.Ted.Model.Entities
{
	/// <summary>
	/// Holds only the geometry so that region lists can be read without loading shapes.
	/// </summary>
	public class DocRegionData : SplitBaseEntity
	{
		/// <summary>
		/// Zabraný prostor v zvd
		/// </summary>
		public DbGeometry Shape { get; set; }
	}
}
