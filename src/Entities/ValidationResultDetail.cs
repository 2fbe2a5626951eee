/*
 * Adds a detail with an X and Y point to a validation finding. It links to a ValidationResult only
 * optionally, and its changeset, validation and run ids are plain numbers with no navigation
 * properties.
 */
using System;

namespace Welnevel.Ted.Model.Entities
{
  using Welnevel.Model.Core.Infrastructure;

  public class ValidationResultDetail : BaseEntity
  {
    public int ChangesetId { get; set; }

    public int ValidationId { get; set; }

    public int ValidationRunId { get; set; }

    public int? ValidationResultId { get; set; }

    public virtual ValidationResult Result { get; set; }

    public int FeatureTypeCode { get; set; }

    public Guid FeatureGuid { get; set; }

    public bool IsResolved { get; set; }

    public string Description { get; set; }

    public double X { get; set; }

    public double Y { get; set; }
  }
}
