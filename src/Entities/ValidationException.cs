/*
 * Defines a named, light-deletable exception entry with a severity level. It is tied to exactly
 * one Validation through the non-nullable ValidationId, and its only configuration is in
 * ValidationErrorMapper.
 */
using System;

namespace Welnevel.Ted.Model.Entities
{
  using Welnevel.Model.Core.Infrastructure;
  using Welnevel.Model.Core.Infrastructure.API;
  using Welnevel.Ted.Model.Enums;

  public class ValidationException : BaseEntity, ILightDeletableEntity
  {
    public DateTime Created { get; set; }

    public DateTime? Edited { get; set; }

    public bool IsDeleted { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public int ValidationId { get; set; }

    public virtual Validation Validation { get; set; }

    public ValidationExceptionSeverityEnum Severity { get; set; }
  }
}
