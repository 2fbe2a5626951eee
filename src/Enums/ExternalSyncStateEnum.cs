namespace Ted.Model.Enums
{
    /// <summary>
    /// Whether a local copy matches its external record.
    /// </summary>
    public enum ExternalSyncStateEnum
    {
    }
}
