/*
 * Records one run of a ValidationGroup within a ChangesetValidation and collects the ValidationRun
 * records made inside it. Started, Finished and Result mirror the same fields on
 * ChangesetValidation and ValidationRun.
 */
using System;
using System.Collections.Generic;

namespace Welnevel.Ted.Model.Entities
{
  using Welnevel.Model.Core.Infrastructure;

  public class ValidationGroupRun : BaseEntity
  {
    public int ChangesetValidationId { get; set; }

    public virtual ChangesetValidation ChangesetValidation { get; set; }

    public int ValidationGroupId { get; set; }

    public virtual ValidationGroup ValidationGroup { get; set; }

    public DateTime Started { get; set; }

    public DateTime? Finished { get; set; }

    public bool Result { get; set; }

    #region Navigational propereties

    public virtual IList<ValidationRun> ValidationRuns { get; set; }

    #endregion
  }
}
