/*
 * Tests for LayerBLO.NewFrom, which builds a layer of the matching kind from a map service,
 * feature class, feature type group or category, or copies an existing layer. All tests share one
 * LayerBLO and compare the resulting fields through tuples.
 */
using Welnevel.Ted.Model.BLOs;
using Welnevel.Ted.Model.Entities;
using Xunit;

namespace Welnevel.Ted.Model.Tests.BLOs
{
    public class LayerBLOTests
    {
        private readonly LayerBLO _blo = new LayerBLO();

        /// <summary>
        /// A Layer subtype that belongs to none of the four known kinds, so NewFrom has no case for
        /// it.
        /// </summary>
        private class UnknownLayer : Layer
        {
        }

        /// <summary>
        /// Each source yields a layer with its name, foreign key and navigation reference. A map
        /// service also passes on its description, and a category layer starts as not editable.
        /// </summary>
        [Fact]
        public void NewFrom_MakesALayerOfEachKindFromItsSource()
        {
            var mapService = new DsMapService { Id = 3, Name = "Roads", RelativeUrl = "rest/roads", Description = "d" };
            var featureClass = new DsFeatureClass { Id = 4, Name = "db.owner.Roads" };
            var group = new FeatureTypeGroup { Id = 5, Name = "Signs" };
            var category = new FeatureTypeCategory { Id = 6, Name = "Traffic" };

            var ms = _blo.NewFrom(1, mapService);
            var fc = _blo.NewFrom(1, featureClass);
            var ftg = _blo.NewFrom(1, group);
            var ftgc = _blo.NewFrom(1, category);

            Assert.Equal(("Roads", "d", 3, mapService), (ms.Name, ms.Description, ms.MapServiceId, ms.MapService));
            Assert.Equal(("db.owner.Roads", 4, featureClass), (fc.Name, fc.FeatureClassId, fc.FeatureClass));
            Assert.Equal(("Signs", 5, group), (ftg.Name, ftg.FeatureTypeGroupId, ftg.FeatureTypeGroup));
            Assert.Equal(("Traffic", 6, category, false), (ftgc.Name, ftgc.FeatureTypeCategoryId, ftgc.FeatureTypeCategory, ftgc.IsEditable));
        }

        /// <summary>
        /// A null or whitespace-only name counts as missing, and the layer takes the relative URL
        /// as its name instead.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData(" ")]
        public void NewFrom_MapServiceWithoutAName_IsNamedByItsRelativeUrl(string name)
        {
            var layer = _blo.NewFrom(1, new DsMapService { Name = name, RelativeUrl = "rest/roads" });

            Assert.Equal("rest/roads", layer.Name);
        }

        /// <summary>
        /// The copy keeps the kind and the foreign key but has Id 0 and a null navigation property,
        /// so only the key links it to the feature class. Name, flags, scales, filter and
        /// description come across unchanged.
        /// </summary>
        [Fact]
        public void NewFrom_Layer_CopiesKindKeyAndDisplaySettings()
        {
            var source = new LayerFC
            {
                Id = 9, FeatureClassId = 4, FeatureClass = new DsFeatureClass(), Name = "Roads", IsEditable = true, IsBasemap = true,
                MinScale = 10, MaxScale = 20, FilterExpression = "a = 1", Description = "d"
            };

            var copy = Assert.IsType<LayerFC>(_blo.NewFrom(1, source));

            Assert.Equal((0, 4, null), (copy.Id, copy.FeatureClassId, copy.FeatureClass));
            Assert.Equal(("Roads", true, true, 10, 20, "a = 1", "d"),
                (copy.Name, copy.IsEditable, copy.IsBasemap, copy.MinScale, copy.MaxScale, copy.FilterExpression, copy.Description));
            // These three lines check the same key copy for the other three layer kinds, using 7
            // as the key each time.
            Assert.Equal(7, Assert.IsType<LayerMS>(_blo.NewFrom(1, new LayerMS { MapServiceId = 7 })).MapServiceId);
            Assert.Equal(7, Assert.IsType<LayerFTG>(_blo.NewFrom(1, new LayerFTG { FeatureTypeGroupId = 7 })).FeatureTypeGroupId);
            Assert.Equal(7, Assert.IsType<LayerFTGC>(_blo.NewFrom(1, new LayerFTGC { FeatureTypeCategoryId = 7 })).FeatureTypeCategoryId);
        }

        /// <summary>
        /// For a layer of a kind with no matching case, NewFrom returns null rather than throwing.
        /// </summary>
        [Fact]
        public void NewFrom_LayerOfAnUnknownKind_GivesNull()
        {
            Assert.Null(_blo.NewFrom(1, new UnknownLayer()));
        }
    }
}
