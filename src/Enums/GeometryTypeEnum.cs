namespace Welnevel.Ted.Model.Enums
{
    /// <summary>
    /// Geometry type of a feature class.
    /// </summary>
    public enum GeometryTypeEnum
    {
    }
}
