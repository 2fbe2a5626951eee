/*
 * Holds the heavy columns of a changeset row, the edit-area geometry and three check-out/check-in
 * byte arrays, kept apart from Changeset.
 */
using Welnevel.Model.Core.Infrastructure;
using System.Data.Entity.Spatial;

namespace Welnevel.Ted.Model.Entities
{
	public class ChangesetData: SplitBaseEntity
	{
		/// <summary>
		/// Area check-outu
		/// </summary>
		public DbGeometry EditArea { get; set; }

		public byte[] FirstCheckOutData { get; set; }
		public byte[] CheckOutData { get; set; }
		public byte[] CheckInData { get; set; }
	}
}
