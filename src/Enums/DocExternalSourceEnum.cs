namespace Ted.Model.Enums
{
    /// <summary>
    /// External system a document or company comes from.
    /// </summary>
    public enum DocExternalSourceEnum
    {
    }
}
