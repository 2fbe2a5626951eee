namespace Welnevel.Ted.Model.Enums
{
    /// <summary>
    /// Severity of a validation exception.
    /// </summary>
    public enum ValidationExceptionSeverityEnum
    {
    }
}
