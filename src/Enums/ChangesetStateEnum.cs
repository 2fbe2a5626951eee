namespace Ted.Model.Enums
{
    /// <summary>
    /// State of a changeset; a new one starts in New.
    /// </summary>
    public enum ChangesetStateEnum
    {
        New,
        Closed
    }
}
