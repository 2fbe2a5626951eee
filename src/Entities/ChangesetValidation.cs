/*
 * Records one validation pass over a changeset: its start time, an optional finish time and a
 * Boolean outcome, plus the group runs it contains. The link to the changeset is configured in
 * ChangesetValidationMapper.
 */
using System;
using System.Collections.Generic;

namespace Welnevel.Ted.Model.Entities
{
  using System.ComponentModel.DataAnnotations.Schema;

  using Welnevel.Model.Core.Infrastructure;

  public class ChangesetValidation : BaseEntity
  {
    public int ChangesetId { get; set; }

    public virtual Changeset Changeset { get; set; }

    public DateTime Started { get; set; }

    public DateTime? Finished { get; set; }

    public bool Result { get; set; }

    #region Navigational propereties

    public virtual IList<ValidationGroupRun> ValidationGroupRuns { get; set; }

    #endregion
  }
}
