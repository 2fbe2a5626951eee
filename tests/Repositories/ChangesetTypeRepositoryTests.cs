/*
 * Tests for the changeset type repository queries that list a type's layers and validation groups.
 * Repositories for several entity types are taken from one LocalMemoryStore.
 */
using System.Linq;
using Welnevel.Model.Core.Stores.LocalMemory;
using Welnevel.Ted.Model.Entities;
using Welnevel.Ted.Model.Repositories;
using Xunit;

namespace Welnevel.Ted.Model.Tests.Repositories
{
    public class ChangesetTypeRepositoryTests
    {
        private readonly LocalMemoryStore<ChangesetType> _store = new LocalMemoryStore<ChangesetType>();

        /// <summary>
        /// Each layer is created in the layer repository and also added to the type's Layers
        /// collection.
        /// </summary>
        [Fact]
        public void Layers_ComeByOrderThenId_AndTheDescendingListIsTheExactReverse()
        {
            var types = _store.GetRepository<ChangesetType>();
            var layers = _store.GetRepository<Layer>();
            var type = new ChangesetType { Name = "Revize" };
            types.Create(type);
            // The deleted layer has Order 0 and would come first if kept, so its absence shows
            // deleted layers are left out. Layers b and c share Order 2 and are ordered by Id,
            // with b created first. The descending list reverses both keys.
            foreach (var (name, order, deleted) in new[] { ("b", 2, false), ("a", 1, false), ("c", 2, false), ("gone", 0, true) })
            {
                var layer = new LayerFC { Name = name, Order = order, IsDeleted = deleted, ChangesetTypeId = type.Id };
                layers.Create(layer);
                type.Layers.Add(layer);
            }

            var ascending = types.GetLayersOrderByOrderById(type.Id).Select(l => l.Name);
            var descending = types.GetLayersOrderByOrderByIdDesc(type.Id).Select(l => l.Name);

            Assert.Equal(new[] { "a", "b", "c" }, ascending);
            Assert.Equal(new[] { "c", "b", "a" }, descending);
        }

        /// <summary>
        /// The two non-primary links come before the primary one. Between them, the link with no
        /// PreviousValidationGroupId precedes the one with 1. The link belonging to the other type
        /// is excluded.
        /// </summary>
        [Fact]
        public void ValidationGroups_OfAType_ComeNotPrimaryFirst_ThenByPreviousGroup_ThenById()
        {
            var types = _store.GetRepository<ChangesetType>();
            var links = _store.GetRepository<ChangesetTypeValidationGroup>();
            var type = new ChangesetType();
            var other = new ChangesetType();
            types.Create(type);
            types.Create(other);
            var primary = new ChangesetTypeValidationGroup { ChangesetTypeId = type.Id, IsPrimary = true };
            var second = new ChangesetTypeValidationGroup { ChangesetTypeId = type.Id, PreviousValidationGroupId = 1 };
            var first = new ChangesetTypeValidationGroup { ChangesetTypeId = type.Id };
            var otherType = new ChangesetTypeValidationGroup { ChangesetTypeId = other.Id };
            foreach (var link in new[] { primary, second, first, otherType })
            {
                links.Create(link);
            }

            Assert.Equal(new[] { first, second, primary }, types.GetValidationGroups(type.Id));
        }
    }
}
