/*
 * Holds one finding of a validation run against a feature, identified by its type code and Guid,
 * with warning and resolved flags and detail rows.
 */
using System;
using System.Collections.Generic;

namespace Welnevel.Ted.Model.Entities
{
  using Welnevel.Model.Core.Infrastructure;

  public class ValidationResult : BaseEntity
  {
    /// <summary>
    /// Besides ValidationRunId, a result links directly to its Changeset and Validation, so either
    /// one can be read without going through the run.
    /// </summary>
    public int ChangesetId { get; set; }

    public virtual Changeset Changeset { get; set; }

    public int ValidationId { get; set; }

    public virtual Validation Validation { get; set; }

    public int ValidationRunId { get; set; }

    public virtual ValidationRun ValidationRun { get; set; }

    public int FeatureTypeCode { get; set; }

    public Guid FeatureGuid { get; set; }

    public bool IsWarning { get; set; }

    public bool IsResolved { get; set; }

    public string Description { get; set; }

    #region Navigation attributes

    public virtual IList<ValidationResultDetail> Details { get; set; }

    #endregion
  }
}
