/*
 * Records one Validation executed inside a ValidationGroupRun, with a start time, an optional
 * finish time and a Boolean result. Its findings hang off Results, which is linked in
 * ValidationResultMapper.
 */
using System;
using System.Collections.Generic;

namespace Welnevel.Ted.Model.Entities
{
  using System.ComponentModel.DataAnnotations.Schema;

  using Welnevel.Model.Core.Infrastructure;

  public class ValidationRun : BaseEntity
  {
    public int ValidationGroupRunId { get; set; }

    public virtual ValidationGroupRun ValidationGroupRun { get; set; }

    public int ValidationId { get; set; }

    public virtual Validation Validation { get; set; }

    public DateTime Started { get; set; }

    public DateTime? Finished { get; set; }

    public bool Result { get; set; }

    #region Navigational propereties

    public virtual IList<ValidationResult> Results { get; set; }

    #endregion
  }
}
