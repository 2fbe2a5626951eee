/*
 * Plain record entity with personal details and the Created and Edited timestamps of
 * IRecordBaseEntity; Edited is nullable, so a record can exist without one.
 */
using System;
using Welnevel.Model.Core.Infrastructure;
using Welnevel.Model.Core.Infrastructure.API;

namespace Welnevel.Ted.Model.Entities
{
    public class Employee : BaseEntity, IRecordBaseEntity
    {
        #region properties
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int Age { get; set; }
        public bool Married { get; set; }
        public string Email { get; set; }
        public DateTime Created { get; set; }
        public DateTime? Edited { get; set; }
        #endregion
    }
}
