/*
 * Tests for data source repository queries on SDE connections, feature classes and map services,
 * and for deleting a connection or server along with its children. The assertions rely on the
 * helper's four feature classes receiving ids 1 to 4 in creation order in a fresh store.
 */
using System.Collections.Generic;
using System.Linq;
using Welnevel.Model.Core.Stores.LocalMemory;
using Welnevel.Ted.Model.Entities;
using Welnevel.Ted.Model.Repositories;
using Xunit;

namespace Welnevel.Ted.Model.Tests.Repositories
{
    public class DataSourceRepositoryTests
    {
        private readonly LocalMemoryStore<DscSde> _store = new LocalMemoryStore<DscSde>();

        /// <summary>
        /// Main gets Roads, MainRoads and the deleted Rivers, and Other gets a lowercase "roads".
        /// Only Main's classes are added to its FeatureClasses collection. The returned list is
        /// read with All(true), so the deleted class is included.
        /// </summary>
        private (DscSde sde, List<DsFeatureClass> featureClasses) CreateSdeWithFeatureClasses()
        {
            var sdes = _store.GetRepository<DscSde>();
            var featureClasses = _store.GetRepository<DsFeatureClass>();
            var sde = new DscSde { Name = "Main", FeatureClasses = new List<DsFeatureClass>() };
            var other = new DscSde { Name = "Other" };
            sdes.Create(sde);
            sdes.Create(other);
            foreach (var (name, sdeId, deleted) in new[] { ("db.owner.Roads", sde.Id, false), ("db.owner.MainRoads", sde.Id, false), ("db.owner.Rivers", sde.Id, true), ("db.owner.roads", other.Id, false) })
            {
                var featureClass = new DsFeatureClass { Name = name, SdeId = sdeId, IsDeleted = deleted };
                featureClasses.Create(featureClass);
                if (sdeId == sde.Id)
                {
                    sde.FeatureClasses.Add(featureClass);
                }
            }

            return (sde, featureClasses.All(true).ToList());
        }

        private static IEnumerable<int> Ids(IEnumerable<DsFeatureClass> featureClasses) => featureClasses.Select(fc => fc.Id);

        /// <summary>
        /// GetBySde skips the deleted id 3. GetByFullName ignores case and spans connections,
        /// giving 1 and 4. GetByFullNames also skips deleted entries and gives nothing for an empty
        /// list. The dotted short name matches Roads and roads but not MainRoads, while the bare
        /// "Roads" also matches MainRoads.
        /// </summary>
        [Fact]
        public void FeatureClasses_BySdeFullNameNamesAndShortName()
        {
            var (sde, _) = CreateSdeWithFeatureClasses();
            var featureClasses = _store.GetRepository<DsFeatureClass>();

            Assert.Equal(new[] { 1, 2 }, Ids(featureClasses.GetBySde(sde.Id)));
            Assert.Equal(new[] { 1, 4 }, Ids(featureClasses.GetByFullName("DB.OWNER.ROADS")));
            Assert.Equal(new[] { 1, 2 }, Ids(featureClasses.GetByFullNames(new[] { "db.owner.Roads", "db.owner.MainRoads", "db.owner.Rivers" })));
            Assert.Empty(featureClasses.GetByFullNames(new string[0]));
            Assert.Equal(new[] { 1, 4 }, Ids(featureClasses.GetByShortName("other.owner.Roads")));
            Assert.Equal(new[] { 1, 2, 4 }, Ids(featureClasses.GetByShortName("Roads")));
        }

        /// <summary>
        /// Deleting Main marks it and all three of its feature classes deleted, with Rivers staying
        /// deleted. Other's class is left untouched and is the only one All returns.
        /// </summary>
        [Fact]
        public void DeletingAnSdeConnection_DeletesItsFeatureClasses()
        {
            var (sde, all) = CreateSdeWithFeatureClasses();

            _store.GetRepository<DscSde>().Delete(sde);

            Assert.True(sde.IsDeleted);
            Assert.Equal(new[] { true, true, true, false }, all.Select(fc => fc.IsDeleted));
            Assert.Equal(new[] { 4 }, Ids(_store.GetRepository<DsFeatureClass>().All()));
        }

        /// <summary>
        /// The third service points at neither server, so it never appears in either server's
        /// results. GetMapServices gives the server's two services in creation order. Deleting a
        /// server marks its services deleted, and deleting the server with no services also
        /// succeeds. With both servers deleted, All returns nothing.
        /// </summary>
        [Fact]
        public void MapServices_OfAServer_AndDeletingAServerDeletesThem()
        {
            var servers = _store.GetRepository<DscMapServer>();
            var services = _store.GetRepository<DsMapService>();
            var server = new DscMapServer { Url = "http://maps", MapServices = new List<DsMapService>() };
            var empty = new DscMapServer { Url = "http://empty" };
            servers.Create(server);
            servers.Create(empty);
            var roads = new DsMapService { Name = "Roads", MapServerId = server.Id };
            var rivers = new DsMapService { Name = "Rivers", MapServerId = server.Id };
            services.Create(roads);
            services.Create(rivers);
            services.Create(new DsMapService { Name = "Elsewhere", MapServerId = empty.Id + 1 });
            server.MapServices.Add(roads);
            server.MapServices.Add(rivers);

            Assert.Equal(new[] { roads, rivers }, services.GetMapServices(server.Id));

            servers.Delete(server);
            servers.Delete(empty);

            Assert.Equal((true, true, true, true), (server.IsDeleted, roads.IsDeleted, rivers.IsDeleted, empty.IsDeleted));
            Assert.Empty(services.GetMapServices(server.Id));
            Assert.Empty(servers.All());
        }
    }
}
