/*
 * Records, for one changeset and one feature class, how many features were created, updated and
 * deleted on the source side and on the target side, with StatRecType telling which kind of record
 * it is.
 */
using Welnevel.Model.Core.Infrastructure;
using Ted.Model.Enums;

namespace Welnevel.Ted.Model.Entities
{
	/// <summary>
	/// Statistky jednoho sync changesetu v tabulce featurclass
	/// </summary>
	public class ChangesetStat: RecordBaseEntity
	{
		public int ChangesetId { get; set; }
		public virtual Changeset Changeset { get; set; }
		public int FeatureClassId { get; set; }
		public virtual DsFeatureClass FeatureClass { get; set; }
		public ChangesetStatRecordTypeEnum StatRecType { get; set; }
		public int SourceCreatedCount { get; set; }
		public int SourceUpdatedCount { get; set; }
		public int SourceDeletedCount { get; set; }
		public int TargetCreatedCount { get; set; }
		public int TargetUpdatedCount { get; set; }
		public int TargetDeletedCount { get; set; }
	}
}
