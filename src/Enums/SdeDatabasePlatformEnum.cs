namespace Welnevel.Sde.Model.Enums
{
    /// <summary>
    /// Database platform behind an SDE connection.
    /// </summary>
    public enum SdeDatabasePlatformEnum
    {
    }
}
