namespace Ted.Model.Enums
{
    /// <summary>
    /// Kind of a changeset statistics record.
    /// </summary>
    public enum ChangesetStatRecordTypeEnum
    {
    }
}
