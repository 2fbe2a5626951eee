/*
 * Repository for feature classes that hides rows flagged IsDeleted. Its extensions find feature
 * classes by their SDE connection, by exact name, by a list of names, or by a name suffix. The
 * name lookups eager-load the Sde reference, and every query returns a materialized list.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Welnevel.Ted.Model.Entities;
using Welnevel.Model.Core.Repositories;
using Welnevel.Model.Core.Stores.API;

namespace Welnevel.Ted.Model.Repositories
{
    public class DsFeatureClassRepository : GenericRepository<DsFeatureClass>
    {
        public DsFeatureClassRepository(IStoreAsync<DsFeatureClass> store)
            : base(store, e => !e.IsDeleted)
        {
        }
    }

    public static class DsFeatureClassRepositoryExtensions
    {
        public static IList<DsFeatureClass> GetBySde(this IGenericRepository<DsFeatureClass> repository,
            int sdeConnectionId)
        {
            // Filters on the foreign key alone, so Sde is not eager-loaded here.
            return repository.All(false).Where(fc => fc.SdeId == sdeConnectionId).ToList();
        }

        public static IList<DsFeatureClass> GetByFullName(this IGenericRepository<DsFeatureClass> repository,
            string featureClassName)
        {
            // Returns a list rather than a single item, because the same name can exist under more
            // than one SDE connection.
            return repository.All(false)
                .Where(fc => fc.Name.Equals(featureClassName, StringComparison.CurrentCultureIgnoreCase))
                .Include(x => x.Sde)
                .ToList();
        }

        public static IList<DsFeatureClass> GetByFullNames(this IGenericRepository<DsFeatureClass> repository,
            string[] featureClassNames)
        {
            // Entity Framework turns Contains over the array into an IN list. Names are compared
            // the way the database collation compares them.
            return repository.All(false)
                .Where(fc => featureClassNames.Contains(fc.Name))
                .Include(x => x.Sde)
                .ToList();
        }

        public static IList<DsFeatureClass> GetByShortName(this IGenericRepository<DsFeatureClass> repository,
            string featureClassName)
        {
            // For "GIS.ROADS" the index is 3, so the search text becomes ".ROADS" with the dot
            // kept. Text with no dot, or whose last dot is at index 0, is used unchanged.
            var lastDot = featureClassName.LastIndexOf(".", StringComparison.CurrentCultureIgnoreCase);
            if (lastDot > 0)
            {
                featureClassName = featureClassName.Substring(lastDot);
            }

            // The suffix match also hits unqualified names that only end with the given text. Both
            // sides are upper-cased to ignore case in a form that Entity Framework translates to SQL.
            return repository.All(false)
                .Where(fc => fc.Name.ToUpper().EndsWith(featureClassName.ToUpper()))
                .Include(x => x.Sde)
                .ToList();
        }
    }
}
