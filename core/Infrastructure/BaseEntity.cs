namespace Welnevel.Model.Core.Infrastructure
{
    /// <summary>
    /// Base of every stored entity: an int key and a row version that the mappers make the
    /// concurrency token.
    /// </summary>
    public abstract class BaseEntity
    {
        public int Id { get; set; }

        public byte[] RowVersion { get; set; }
    }
}
