/*
 * Named region category that each DocRegion must reference through RegionTypeId; Name is required.
 */
using Welnevel.Model.Core.Infrastructure;
using System.ComponentModel.DataAnnotations;
using Ted.Model.Enums;

namespace Welnevel.Ted.Model.Entities
{
	/// <summary>
	/// Doc region type
	/// </summary>
	public class DocRegionType : LightDeletableEntity
	{
		[Required]
		public string Name { get; set; }
	}
}
