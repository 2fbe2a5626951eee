namespace Welnevel.Model.Core.BLOs
{
    /// <summary>
    /// Base of the business objects.
    /// </summary>
    public abstract class BLOBase
    {
    }
}
