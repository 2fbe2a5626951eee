/*
 * Queries feature types by group and by group id with name sorting, and collects feature type
 * codes for a feature class name. Group membership is decided in two ways: the async overloads use
 * the group's code range, while the sorted query uses the FeatureTypeGroupId foreign key.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Welnevel.Model.Core.Repositories;
using Welnevel.Ted.Model.Entities;
using System.Data.Entity;

namespace Welnevel.Ted.Model.Repositories
{
    public static class FeatureTypeRepositoryExtensions
    {
        public static async Task<IList<FeatureType>> GetByGroupAsync(this IGenericRepository<FeatureType> repository,
            int featureTypeGroupId)
        {
            // A missing or deleted group gives an empty list before any feature type is queried.
            var featureTypeGroup =
                repository.GetStore<FeatureTypeGroup>().Queryable().Where(e => !e.IsDeleted)
                    .FirstOrDefault(e => e.Id == featureTypeGroupId);
            if (featureTypeGroup == null)
                return new List<FeatureType>();

            return await repository.GetByGroupAsync(featureTypeGroup);
        }

        public static async Task<IList<FeatureType>> GetByGroupAsync(this IGenericRepository<FeatureType> repository,
            FeatureTypeGroup featureTypeGroup)
        {
            if (featureTypeGroup == null)
                return new List<FeatureType>();

            // A feature type counts as part of the group when its Code lies in the inclusive
            // MinCode to MaxCode range, whatever its FeatureTypeGroupId.
            return await repository.All().Where(e => e.Code >= featureTypeGroup.MinCode && e.Code <= featureTypeGroup.MaxCode).ToListAsync();
        }

        public static IList<FeatureType> GetFeatureTypesByFeatureTypeGroupIdOrderByNameDesc(
            this IGenericRepository<FeatureType> repository,
            int featureTypeGroupId)
        {
            return
                repository.All()
                    .Where(e => !e.IsDeleted && e.FeatureTypeGroupId == featureTypeGroupId)
                    .Include(e => e.FeatureClass)
                    .OrderByDescending(e => e.Name)
                    .ToList();
        }

        public static IList<int> GetFeatureTypeCodesByFeatureClassName(
            this IGenericRepository<FeatureType> repository,
            string featureClassName, bool isSimpleFeatureClassName = false)
        {
            var featureTypes = repository.All().Where(e => !e.IsDeleted);

            if (isSimpleFeatureClassName)
            {
                // With the simple flag, any class whose name contains a dot followed by the given
                // name matches, so 'Roads' matches 'Transport.Roads' and also
                // 'Transport.RoadsOld'.
                var fcName = "." + featureClassName;
                featureTypes = featureTypes.Where(e => e.FeatureClass.Name.Contains(fcName));
            }
            else
            {
                featureTypes = featureTypes.Where(e => e.FeatureClass.Name.Equals(featureClassName));
            }

            // Codes come back in ascending order, and duplicates are kept.
            return featureTypes.OrderBy(e => e.Code).Select(e => e.Code).ToList();
        }
    }
}
