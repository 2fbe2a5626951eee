namespace Welnevel.Ted.Model.Enums
{
    /// <summary>
    /// Kind of a published map service.
    /// </summary>
    public enum MapServiceTypeEnum
    {
    }
}
