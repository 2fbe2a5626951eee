/*
 * Carries an attachment's file bytes, stored in the same DocAttachments table row.
 */
using Welnevel.Model.Core.Infrastructure;

namespace Welnevel.Ted.Model.Entities
{
	public class DocAttachmentData : SplitBaseEntity
	{
		public byte[] FileData { get; set; }
	}
}
