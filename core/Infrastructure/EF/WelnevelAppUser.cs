namespace Welnevel.Model.Core.Infrastructure.EF
{
    /// <summary>
    /// Base of an application's user entity.
    /// </summary>
    public class WelnevelAppUser : BaseEntity
    {
        public string Email { get; set; }
    }
}
