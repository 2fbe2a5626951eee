using Welnevel.Model.Core.Infrastructure;
using Welnevel.Model.Core.Infrastructure.API;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Data.Entity.Spatial;
using Ted.Model.Enums;

namespace Welnevel.Ted.Model.Entities
{
	/// <summary>
	/// Region dokumentu
	/// </summary>
	public class DocRegion : BaseEntity
	{
		/// <summary>
		/// Required; the region type has no collection back to regions.
		/// </summary>
		public int RegionTypeId { get; set; }
		public virtual DocRegionType RegionType { get; set; }

		/// <summary>
		/// Document id
		/// </summary>
		public int DocumentId { get; set; }

		/// <summary>
		/// Nazev regionu
		/// </summary>
		[Required]
		public string Name { get; set; }

		/// <summary>
		/// Kod regionu
		/// </summary>
		public string Code { get; set; }

		/// <summary>
		/// GlobalId puvodniho vychoziho objektu vo vektorovej vrstve
		/// </summary>
		public string OriginGlobalId { get; set; }

		/// <summary>
		/// Ma polygon vyplneny vo vychodiskovej vrstve
		/// </summary>
		public bool HasShape { get; set; }

		/// <summary>
		/// Required split part stored in the same DocRegions row; unlike the other Data properties
		/// it is not virtual, so it does not lazy-load.
		/// </summary>
		public DocRegionData Data { get; set; }
	}
}
