namespace Ted.Model.Enums
{
    /// <summary>
    /// Access role of a user, and the role a changeset is visible for.
    /// </summary>
    public enum TedAccessRoleEnum
    {
    }
}
