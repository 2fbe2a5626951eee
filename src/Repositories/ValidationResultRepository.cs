/*
 * Repository for validation results with no default filter. It keeps each result's details,
 * matched by ValidationRunId and FeatureGuid, in step with the result's resolved state.
 */
using System.Linq;
using Welnevel.Model.Core.Repositories;
using Welnevel.Model.Core.Stores.API;
using Welnevel.Ted.Model.Entities;

namespace Welnevel.Ted.Model.Repositories
{
    public class ValidationResultRepository : GenericRepository<ValidationResult>
    {
        public ValidationResultRepository(IStoreAsync<ValidationResult> store) : base(store)
        {

        }

        public override void Update(ValidationResult entity, bool supressDefaultFilter = false)
        {
            var validationResultDetailRepository = GetRepository<ValidationResultDetail>();
            // Details are materialised with ToList before the loop, so no update runs while the
            // query is still being read, and each detail copies the result's IsResolved.
            foreach (
                var validationResultDetail in
                    validationResultDetailRepository.All().Where(
                        e => e.ValidationRunId == entity.ValidationRunId && e.FeatureGuid == entity.FeatureGuid).ToList()
                )
            {
                validationResultDetail.IsResolved = entity.IsResolved;
                validationResultDetailRepository.Update(validationResultDetail);
            }

            base.Update(entity, supressDefaultFilter);
        }

        public override void Delete(ValidationResult entity)
        {
            var validationResultDetailRepository = GetRepository<ValidationResultDetail>();
            foreach (
                var validationResultDetail in
                    validationResultDetailRepository.All().Where(
                        e => e.ValidationRunId == entity.ValidationRunId && e.FeatureGuid == entity.FeatureGuid).ToList()
                )
            {
                // Each detail goes through its repository's Delete, which in
                // ValidationResultDetailRepository marks the detail resolved instead of removing
                // it.
                validationResultDetailRepository.Delete(validationResultDetail);
            }

            // The result itself is never removed, but is marked resolved and saved with
            // base.Update.
            entity.IsResolved = true;
            base.Update(entity);
        }
    }
}
