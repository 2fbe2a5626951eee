/*
 * Looks up feature type groups that belong to a feature type category, either asynchronously by
 * category id or entity, or synchronously by id with name sorting. The id overload resolves the
 * category first and then hands off to the entity overload, so both async paths share one
 * filtering rule.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Welnevel.Model.Core.Repositories;
using Welnevel.Ted.Model.Entities;
using System.Data.Entity;

namespace Welnevel.Ted.Model.Repositories
{
    public static class FeatureTypeGroupRepositoryExtensions
    {
        public static async Task<IList<FeatureTypeGroup>> GetByCategoryAsync(this IGenericRepository<FeatureTypeGroup> repository,
            int featureTypeGroupCategoryId)
        {
            // The category is read straight from its store with deleted ones skipped, and this
            // lookup runs synchronously even inside the async method.
            var featureTypeCategory =
                repository.GetStore<FeatureTypeCategory>().Queryable().Where(e => !e.IsDeleted)
                    .FirstOrDefault(e => e.Id == featureTypeGroupCategoryId);
            if (featureTypeCategory == null)
                return new List<FeatureTypeGroup>();

            return await repository.GetByCategoryAsync(featureTypeCategory);
        }

        public static async Task<IList<FeatureTypeGroup>> GetByCategoryAsync(this IGenericRepository<FeatureTypeGroup> repository,
            FeatureTypeCategory featureTypeCategory)
        {
            if (featureTypeCategory == null)
                return new List<FeatureTypeGroup>();

            // No IsDeleted check is added here, so deleted groups are left out only if the
            // repository's default filter does so.
            return await repository.All().Where(e => e.FeatureTypeCategoryId == featureTypeCategory.Id).ToListAsync();
        }

        public static IList<FeatureTypeGroup> GetFeatureTypesGroupsByFeatureTypeCategoryIdOrderByNameDesc(
            this IGenericRepository<FeatureTypeGroup> repository,
            int featureTypeCategoryId)
        {
            // Deleted groups are excluded explicitly here, and an unknown id simply yields an
            // empty list.
            return
                repository.All()
                    .Where(e => !e.IsDeleted && e.FeatureTypeCategoryId == featureTypeCategoryId)
                    .OrderByDescending(e => e.Name)
                    .ToList();
        }
    }
}
