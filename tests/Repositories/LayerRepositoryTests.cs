/*
 * Tests the layer repository in two parts: flag rules that Create and Update enforce, and queries
 * for a changeset's layers by role. The flag rules are that aerial layers are forced to basemap,
 * and basemap or manager layers lose IsEditable. Both LayerMS and LayerFC are stored through the
 * base Layer repository.
 */
using System.Linq;
using Welnevel.Model.Core.Stores.LocalMemory;
using Welnevel.Ted.Model.Entities;
using Welnevel.Ted.Model.Repositories;
using Xunit;

namespace Welnevel.Ted.Model.Tests.Repositories
{
    public class LayerRepositoryTests
    {
        private readonly LocalMemoryStore<Layer> _store = new LocalMemoryStore<Layer>();

        [Fact]
        public void CreateAndUpdate_KeepTheFlagsConsistent()
        {
            var layers = _store.GetRepository<Layer>();
            var aerial = new LayerMS { IsAerial = true, IsEditable = true };
            var manager = new LayerFC { IsManager = true, IsEditable = true };
            var editable = new LayerFC { IsEditable = true };
            layers.Create(aerial);
            layers.Create(manager);
            layers.Create(editable);

            // Aerial forced IsBasemap on and cleared the IsEditable set at construction.
            Assert.Equal((true, false), (aerial.IsBasemap, aerial.IsEditable));
            // A manager layer cannot stay editable.
            Assert.False(manager.IsEditable);
            Assert.True(editable.IsEditable);

            // Turning an editable layer into a basemap clears IsEditable on Update.
            editable.IsBasemap = true;
            layers.Update(editable);
            // Clearing basemap on an aerial layer does not stick: the assert below still finds it
            // a basemap and not editable.
            aerial.IsBasemap = false;
            aerial.IsEditable = true;
            layers.Update(aerial);

            Assert.False(editable.IsEditable);
            Assert.Equal((true, false), (aerial.IsBasemap, aerial.IsEditable));
        }

        [Fact]
        public void LayersOfAChangesetAndOfAChangesetType()
        {
            var layers = _store.GetRepository<Layer>();
            var type = new ChangesetType();
            _store.GetRepository<ChangesetType>().Create(type);
            // Both the Id and the navigation property are set.
            var changeset = new Changeset { ChangesetTypeId = type.Id, ChangesetType = type };
            _store.GetRepository<Changeset>().Create(changeset);
            // Adds each layer to the repository and to the type's Layers collection, so the
            // queries can find it either way.
            Layer Add(string name, int order, bool editable = false, bool basemap = false, bool manager = false, bool editArea = false, bool deleted = false)
            {
                var layer = new LayerFC { Name = name, Order = order, IsEditable = editable, IsBasemap = basemap, IsManager = manager, IsEditArea = editArea, IsDeleted = deleted, ChangesetTypeId = type.Id };
                layers.Create(layer);
                type.Layers.Add(layer);
                return layer;
            }
            Add("referential", 1);
            Add("basemap", 2, basemap: true);
            Add("editable", 3, editable: true);
            Add("manager", 1, manager: true);
            Add("manager 2", 1, manager: true);
            Add("edit area", 5, editable: true, editArea: true);
            Add("deleted", 9, editable: true, manager: true, deleted: true);
            // Belongs to another changeset type and is not in type.Layers, so no query below
            // returns it.
            layers.Create(new LayerFC { Name = "other type", ChangesetTypeId = type.Id + 1 });

            string[] Names(System.Collections.Generic.IEnumerable<Layer> list) => list.Select(l => l.Name).ToArray();
            // Referential means none of the flags are set. Manager, basemap and edit area layers
            // are excluded.
            Assert.Equal(new[] { "referential" }, Names(layers.GetReferentials(changeset.Id)));
            Assert.Equal(new[] { "basemap" }, Names(layers.GetBasemaps(changeset.Id)));
            // Edit area layers count as editable. The deleted layer is excluded.
            Assert.Equal(new[] { "editable", "edit area" }, Names(layers.GetEditables(changeset.Id)));
            Assert.Equal(new[] { "manager", "manager 2" }, Names(layers.GetManagers(changeset.Id)));
            // Ordered by Order descending: 3, 2, 1. Manager and edit area layers are excluded.
            Assert.Equal(new[] { "editable", "basemap", "referential" }, Names(layers.GetEditorLayersByChangesetTypeIdOrderByOrderById(type.Id)));
            // Both have Order 1. The later-created "manager 2" has the higher Id and comes first.
            Assert.Equal(new[] { "manager 2", "manager" }, Names(layers.GetManagerLayersByChangesetTypeIdOrderByOrderById(type.Id)));
        }
    }
}
