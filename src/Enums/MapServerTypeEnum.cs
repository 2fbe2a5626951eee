namespace Welnevel.Ted.Model.Enums
{
    /// <summary>
    /// Kind of a map server.
    /// </summary>
    public enum MapServerTypeEnum
    {
    }
}
