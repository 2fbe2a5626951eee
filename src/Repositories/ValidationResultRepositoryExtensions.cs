/*
 * Answers whether a validation run produced any errors or any warnings, where an error is a result
 * whose IsWarning is false.
 */
using System.Linq;
using Welnevel.Model.Core.Repositories;
using Welnevel.Ted.Model.Entities;

namespace Welnevel.Ted.Model.Repositories
{
    public static class ValidationResultRepositoryExtensions
    {
        public static bool HasErrors(this IGenericRepository<ValidationResult> repository, long validationRunId)
        {
            return repository.All().Any(e => e.IsWarning == false && e.ValidationRunId == validationRunId);
        }

        public static bool HasWarnings(this IGenericRepository<ValidationResult> repository, long validationRunId)
        {
            // Both checks use Any, so only existence is tested and no rows are loaded.
            return repository.All().Any(e => e.IsWarning == true && e.ValidationRunId == validationRunId);
        }
    }
}
