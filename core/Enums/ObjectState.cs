namespace Welnevel.Model.Core.Enums
{
    /// <summary>
    /// State of a split part that is made together with its principal entity.
    /// </summary>
    public enum ObjectState
    {
        New,
        Added
    }
}
