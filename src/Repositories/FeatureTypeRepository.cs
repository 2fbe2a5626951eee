/*
 * Repository for feature types that hides deleted rows by default and keeps each type's code
 * inside its group's code range on create and update. It also keeps the HasSymbolImage flag in
 * step with the attached Data. Reads by id eagerly load Data, and only the synchronous read
 * reloads the entity it finds.
 */
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Welnevel.Model.Core.Enums;
using Welnevel.Model.Core.Repositories;
using Welnevel.Model.Core.Stores.API;
using Welnevel.Ted.Model.Entities;
using Welnevel.Ted.Model.Exceptions;

namespace Welnevel.Ted.Model.Repositories
{
    public class FeatureTypeRepository : GenericRepository<FeatureType>
    {
        public FeatureTypeRepository(IStoreAsync<FeatureType> store) : base(store, e => !e.IsDeleted)
        {
        }

        public override void ValidateCreate(FeatureType entity)
        {
            base.ValidateCreate(entity);

            ValidateFeatureTypeCode(entity);
        }

        public override void ValidateUpdate(FeatureType entity, bool supressDefaultFilter = false)
        {
            base.ValidateUpdate(entity, supressDefaultFilter);

            ValidateFeatureTypeCode(entity);
        }

        /// <summary>
        /// Codes are checked inclusively against the group's bounds: with MinCode 100 and MaxCode
        /// 199, codes 100 and 199 pass and 200 throws. A FeatureTypeGroupId of zero or less means
        /// no group, and the check is skipped.
        /// </summary>
        private void ValidateFeatureTypeCode(FeatureType entity)
        {
            if (entity.FeatureTypeGroupId <= 0)
                return;

            var featureTypeGroup = GetStore<FeatureTypeGroup>().Find(entity.FeatureTypeGroupId);

            if (entity.Code < featureTypeGroup.MinCode || entity.Code > featureTypeGroup.MaxCode)
                throw new FeatureTypeValidationException(
                    "Kód typu prvku '{0}' není v intervalu [{1},{2}] přiřazené skupiny",
                    entity.Code, featureTypeGroup.MinCode, featureTypeGroup.MaxCode);
        }

        public override void Create(FeatureType entity)
        {
            // A missing Data is replaced by a new one marked Added, so it is inserted together
            // with the feature type.
            entity.Data = entity.Data ?? new FeatureTypeData() {ObjectState = ObjectState.Added};
            entity.HasSymbolImage = entity.Data != null && entity.Data.SymbolImage != null;
            base.Create(entity);
        }

        public override void Update(FeatureType entity, bool supressDefaultFilter = false)
        {
            // The flag is recomputed from whatever Data the passed entity carries, and it becomes
            // false if Data is null.
            entity.HasSymbolImage = entity.Data != null && entity.Data.SymbolImage != null;
            base.Update(entity, supressDefaultFilter);
        }

        public override FeatureType GetById(int id, bool supressDefaultFilter = false)
        {
            // Reload is applied only when an entity is found, and the async overload below skips
            // it.
            var toReturn = All(supressDefaultFilter).Include(e => e.Data).FirstOrDefault(e => e.Id == id);
            if (toReturn != null)
                Reload(toReturn);

            return toReturn;
        }

        public override Task<FeatureType> GetByIdAsync(int id, bool supressDefaultFilter = false)
        {
            return All(supressDefaultFilter).Include(e => e.Data).FirstOrDefaultAsync(e => e.Id == id);
        }
    }
}
