namespace Welnevel.Sde.Model.Enums
{
    /// <summary>
    /// Role of an SDE connection; Null when none is set.
    /// </summary>
    public enum SdeRoleTypeEnum
    {
        Null
    }
}
