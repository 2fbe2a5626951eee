/*
 * Repository for validations that hides deleted rows and eager-loads ValidationGroups on every
 * query built from All.
 */
using System.Data.Entity;
using System.Linq;
using Welnevel.Model.Core.Enums;
using Welnevel.Model.Core.Repositories;
using Welnevel.Model.Core.Stores.API;
using Welnevel.Ted.Model.Entities;

namespace Welnevel.Ted.Model.Repositories
{
    public class ValidationRepository : GenericRepository<Validation>
    {
        public ValidationRepository(IStoreAsync<Validation> store) : base(store, e => !e.IsDeleted)
        {
        }

        public override System.Linq.IQueryable<Validation> All(bool supressDefaultFilter = false)
        {
            // Because the include is added in All rather than in single reads, callers that filter
            // or page the result still get the groups loaded.
            return base.All(supressDefaultFilter).Include(x => x.ValidationGroups);
        }

        /// <summary>
        /// Delete adds nothing to the base behaviour.
        /// </summary>
        public override void Delete(Validation entity)
        {
            base.Delete(entity);
        }
    }
}
