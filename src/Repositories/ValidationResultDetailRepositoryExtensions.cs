/*
 * Reads the validation result details for one feature in a validation run, and back-fills their
 * link to the matching validation result with raw SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welnevel.Model.Core.Repositories;
using Welnevel.Ted.Model.Entities;

namespace Welnevel.Ted.Model.Repositories
{
    public static class ValidationResultDetailRepositoryExtensions
    {
        public static IList<ValidationResultDetail> GetByValidationRunIdByFeatureGuid(
            this IGenericRepository<ValidationResultDetail> repository, int validationRunId, Guid featureGuid)
        {
            return
                repository.All()
                    .Where(e => e.ValidationRunId == validationRunId && e.FeatureGuid == featureGuid)
                    .ToList();
        }

        public static IList<ValidationResultDetail> GetByValidationResult(
            this IGenericRepository<ValidationResultDetail> repository, ValidationResult validationResult)
        {
            // A detail belongs to a result through the same ValidationRunId and FeatureGuid pair,
            // not through ValidationResultId.
            return repository.GetByValidationRunIdByFeatureGuid(validationResult.ValidationRunId,
                validationResult.FeatureGuid);
        }

        public static void UpdateForeignKeyToValidationResults(this IGenericRepository<ValidationResultDetail> repository)
        {
            // Only details with a null ValidationResultId are touched. If no result matches, the
            // subquery yields NULL and the column stays null, and if several match, TOP(1) without
            // ORDER BY takes any one of them.
            var sqlCommand = "UPDATE [ValidationResultDetails]\n" +
                    "                        SET [ValidationResultId] = (SELECT TOP(1) [Id] FROM [ValidationResults] vr WHERE vr.[ValidationRunId] = vdr.[ValidationRunId] AND vr.[FeatureGuid] = vdr.[FeatureGuid])\n" +
                    "                        FROM [ValidationResultDetails] vdr\n" +
                    "                        WHERE vdr.[ValidationResultId] IS NULL;";

            // The command is run through the ValidationResult store, although the repository is
            // for details.
            repository.GetStore<ValidationResult>().ExecuteSqlCommand(sqlCommand);
        }
    }
}
