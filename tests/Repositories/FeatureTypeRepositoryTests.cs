/*
 * Exercises the feature type and group repositories against an in-memory store that the
 * constructor seeds with one live and one deleted category and four groups. xUnit builds a new
 * instance for every test, so each test starts from these same seeded rows and shares nothing with
 * the others. CreateType adds each type through the repository into the live group, whose code
 * range is 100 to 199. The tests cover range checks on create and update, symbol image data,
 * lookups by id and by group, feature class code lookups, and group lookups by category.
 */
using System.Linq;
using System.Threading.Tasks;
using Welnevel.Model.Core.Stores.LocalMemory;
using Welnevel.Ted.Model.Entities;
using Welnevel.Ted.Model.Exceptions;
using Welnevel.Ted.Model.Repositories;
using Xunit;

namespace Welnevel.Ted.Model.Tests.Repositories
{
    public class FeatureTypeRepositoryTests
    {
        private readonly LocalMemoryStore<FeatureType> _store = new LocalMemoryStore<FeatureType>();
        private readonly FeatureTypeCategory _category = new FeatureTypeCategory { Name = "Traffic" };
        /// <summary>
        /// The deleted category is used to check that groups under it are hidden.
        /// </summary>
        private readonly FeatureTypeCategory _deletedCategory = new FeatureTypeCategory { Name = "Old", IsDeleted = true };
        /// <summary>
        /// Both bounds are inclusive: the test below accepts 100 and 199 and refuses 99 and 200.
        /// </summary>
        private readonly FeatureTypeGroup _group = new FeatureTypeGroup { Name = "B signs", MinCode = 100, MaxCode = 199 };
        /// <summary>
        /// Has the same range and category as the live group, so only its deleted flag keeps it out
        /// of query results.
        /// </summary>
        private readonly FeatureTypeGroup _deletedGroup = new FeatureTypeGroup { Name = "Z old", MinCode = 100, MaxCode = 199, IsDeleted = true };

        public FeatureTypeRepositoryTests()
        {
            // Categories are created first because their Ids are filled in on Create and then
            // copied into the groups.
            _store.GetRepository<FeatureTypeCategory>().Create(_category);
            _store.GetRepository<FeatureTypeCategory>().Create(_deletedCategory);
            var groups = _store.GetRepository<FeatureTypeGroup>();
            // The chained assignment gives both groups the live category's Id.
            _group.FeatureTypeCategoryId = _deletedGroup.FeatureTypeCategoryId = _category.Id;
            groups.Create(_group);
            groups.Create(_deletedGroup);
            // Has no code range. The category test expects "B signs" before it, which is
            // name-descending order.
            groups.Create(new FeatureTypeGroup { Name = "A lights", FeatureTypeCategoryId = _category.Id });
            // Its only live group sits under the deleted category. The test still expects an empty
            // result for that category, so a deleted category hides its groups.
            groups.Create(new FeatureTypeGroup { Name = "Elsewhere", FeatureTypeCategoryId = _deletedCategory.Id });
        }

        /// <summary>
        /// Always files the type under the live group and goes through the repository's Create, so
        /// the group's range check runs.
        /// </summary>
        private FeatureType CreateType(string name, int code, string featureClassName, bool deleted = false)
        {
            var featureType = new FeatureType
            {
                Name = name, Code = code, FeatureTypeGroupId = _group.Id, IsDeleted = deleted,
                FeatureClass = new DsFeatureClass { Name = featureClassName }
            };
            _store.GetRepository<FeatureType>().Create(featureType);
            return featureType;
        }

        [Fact]
        public void Code_MustLieInTheGroupsRange_OnCreateAndUpdate()
        {
            var types = _store.GetRepository<FeatureType>();
            var lowest = CreateType("lowest", 100, "x");
            CreateType("highest", 199, "x");
            // No group Id is set, so code 5000 is accepted. It is counted in the final total of 3.
            types.Create(new FeatureType { Code = 5000 });

            // Code 200 is one above MaxCode, so Create throws and the type is not stored.
            var onCreate = Assert.Throws<FeatureTypeValidationException>(() => CreateType("over", 200, "x"));
            lowest.Code = 99;
            var onUpdate = Assert.Throws<FeatureTypeValidationException>(() => types.Update(lowest));

            Assert.Equal("Kód typu prvku '200' není v intervalu [100,199] přiřazené skupiny", onCreate.Message);
            Assert.Equal("Kód typu prvku '99' není v intervalu [100,199] přiřazené skupiny", onUpdate.Message);
            // The three stored types are "lowest", "highest" and the ungrouped 5000. "over" was
            // refused.
            Assert.Equal(3, types.All().Count());
        }

        [Fact]
        public async Task DataAndSymbolImage_AndGetById()
        {
            var types = _store.GetRepository<FeatureType>();
            var plain = CreateType("plain", 150, "x");
            // Built by hand so that Data and an image exist before Create. Code 151 lies inside
            // the group's range.
            var withImage = new FeatureType { Code = 151, FeatureTypeGroupId = _group.Id, Data = new FeatureTypeData { SymbolImage = new byte[] { 1 } } };
            types.Create(withImage);
            var deleted = CreateType("deleted", 152, "x", deleted: true);

            // plain never set Data, yet it is non-null after Create. HasSymbolImage is false for
            // it until an image is put in.
            Assert.Equal((true, false, true), (plain.Data != null, plain.HasSymbolImage, withImage.HasSymbolImage));

            // Depends on the Data object that Create supplied.
            plain.Data.SymbolImage = new byte[] { 2 };
            types.Update(plain);

            Assert.True(plain.HasSymbolImage);
            // The in-memory store returns the same instance, not a copy.
            Assert.Same(plain, types.GetById(plain.Id));
            Assert.Same(plain, await types.GetByIdAsync(plain.Id));
            // Soft-deleted types are null from both the sync and the async lookup.
            Assert.Null(types.GetById(deleted.Id));
            Assert.Null(await types.GetByIdAsync(deleted.Id));
        }

        [Fact]
        public async Task FeatureTypes_ByGroup_ByGroupIdSorted_AndCodesByFeatureClassName()
        {
            var types = _store.GetRepository<FeatureType>();
            CreateType("b", 150, "db.owner.Roads");
            CreateType("c", 100, "db.owner.RoadEdge");
            CreateType("a", 199, "db.owner.Rivers");
            CreateType("deleted", 120, "db.owner.Roads", deleted: true);
            // Has no group and code 300 lies outside 100 to 199, yet it is accepted. It still
            // counts in the feature class code lookups.
            types.Create(new FeatureType { Name = "outside", Code = 300, FeatureClass = new DsFeatureClass { Name = "db.owner.Roads" } });

            // The expected order b, c, a is creation order; sorting by name or by code would give
            // a different order. The deleted type is left out.
            Assert.Equal(new[] { "b", "c", "a" }, (await types.GetByGroupAsync(_group.Id)).Select(t => t.Name));
            Assert.Empty(await types.GetByGroupAsync(_deletedGroup.Id));
            // Names in descending order.
            Assert.Equal(new[] { "c", "b", "a" }, types.GetFeatureTypesByFeatureTypeGroupIdOrderByNameDesc(_group.Id).Select(t => t.Name));
            // An exact name match gives 150 and 300. The deleted "Roads" type with code 120 is
            // excluded.
            Assert.Equal(new[] { 150, 300 }, types.GetFeatureTypeCodesByFeatureClassName("db.owner.Roads"));
            // With the flag set, "Road" also matches RoadEdge (100) but not Rivers. The codes come
            // back ascending, whereas creation order would put 150 first.
            Assert.Equal(new[] { 100, 150, 300 }, types.GetFeatureTypeCodesByFeatureClassName("Road", true));
        }

        [Fact]
        public async Task Groups_ByCategory_HideDeletedCategoriesAndGroups()
        {
            var groups = _store.GetRepository<FeatureTypeGroup>();

            // Name descending; "Z old" would come first but is deleted, and "Elsewhere" belongs to
            // another category.
            Assert.Equal(new[] { "B signs", "A lights" }, (await groups.GetByCategoryAsync(_category.Id)).Select(g => g.Name));
            Assert.Empty(await groups.GetByCategoryAsync(_deletedCategory.Id));
            // A null category yields an empty result instead of an exception.
            Assert.Empty(await groups.GetByCategoryAsync((FeatureTypeCategory)null));
            Assert.Equal(new[] { "B signs", "A lights" }, groups.GetFeatureTypesGroupsByFeatureTypeCategoryIdOrderByNameDesc(_category.Id).Select(g => g.Name));
        }
    }
}
