// One short example of the TED model: what a caller does, here on the in-memory store, with the
// spatial stand-in in place of SQL Server's spatial types.
using System;
using System.Data.Entity;
using System.Data.Entity.Spatial;
using System.Linq;
using Stubs.Spatial;
using Welnevel.Model.Core.Stores.LocalMemory;
using Welnevel.Ted.Model.BLOs;
using Welnevel.Ted.Model.Entities;
using Welnevel.Ted.Model.Exceptions;
using Welnevel.Ted.Model.Repositories;

// Must run before CreateChangeset below makes its first DbGeometry.
DbConfiguration.SetConfiguration(new NtsDbConfiguration());
// The type argument only picks the first list. Every repository taken from this store shares one
// set of lists, so each sees the others' entities.
var store = new LocalMemoryStore<Changeset>();

// The sources that layers are made from.
var server = new DscMapServer { Name = "Maps", Url = "http://maps.example" };
// The in-memory Add assigns Id at once, so server.Id is already set for the next line. The same
// holds for each Create that follows.
store.GetRepository<DscMapServer>().Create(server);
var orthophoto = new DsMapService { Name = "Orthophoto", RelativeUrl = "ortho/MapServer", MapServerId = server.Id, MapServer = server };
store.GetRepository<DsMapService>().Create(orthophoto);
var sde = new DscSde { Name = "Main", Instance = "sde", Database = "ted" };
store.GetRepository<DscSde>().Create(sde);
var roads = new DsFeatureClass { Name = "ted.owner.Roads", SdeId = sde.Id, Sde = sde };
store.GetRepository<DsFeatureClass>().Create(roads);
var traffic = new FeatureTypeCategory { Name = "Traffic" };
store.GetRepository<FeatureTypeCategory>().Create(traffic);
// Codes 100 to 199 belong to this group. The check at the end relies on this range.
var signs = new FeatureTypeGroup { Name = "Signs", MinCode = 100, MaxCode = 199, FeatureTypeCategoryId = traffic.Id, FeatureTypeCategory = traffic };
store.GetRepository<FeatureTypeGroup>().Create(signs);

// A changeset type with a layer of each kind.
var changesetType = new ChangesetType { Name = "Revize" };
store.GetRepository<ChangesetType>().Create(changesetType);
var layerBlo = new LayerBLO();
// changesetType.Id is valid here only because Create above assigned it.
var aerial = layerBlo.NewFrom(changesetType.Id, orthophoto);
aerial.IsAerial = true;
var roadLayer = layerBlo.NewFrom(changesetType.Id, roads);
roadLayer.IsEditable = true;
var signLayer = layerBlo.NewFrom(changesetType.Id, signs);
signLayer.IsEditable = true;
var layers = store.GetRepository<Layer>();
// Four layers: the three above and a fourth made from the category.
foreach (var layer in new Layer[] { aerial, roadLayer, signLayer, layerBlo.NewFrom(changesetType.Id, traffic) })
{
    // The in-memory store does no relationship fix-up, so both the key and the navigation property
    // are set by hand.
    layer.ChangesetTypeId = changesetType.Id;
    layer.ChangesetType = changesetType;
    layers.Create(layer);
    // The collection is filled by hand for the same reason.
    changesetType.Layers.Add(layer);
}

// Changesets with edit areas, checked out for editing.
var changesets = store.GetRepository<Changeset>();
Changeset CreateChangeset(string title, string editArea)
{
    // FirstCheckOutData gets an empty array, not null.
    var changeset = new Changeset
    {
        Title = title, ChangesetTypeId = changesetType.Id, ChangesetType = changesetType,
        Data = new ChangesetData { EditArea = DbGeometry.FromText(editArea), FirstCheckOutData = new byte[0] }
    };
    changesets.Create(changeset);
    return changeset;
}
// The rectangle spans 0–120 by 0–80, so its polygon area is 120 × 80 = 9600.
var mainStreet = CreateChangeset("Main street", "POLYGON((0 0,120 0,120 80,0 80,0 0))");
// Overlaps Main street in the square 100–120 by 60–80.
CreateChangeset("Bridge", "POLYGON((100 60,160 60,160 120,100 120,100 60))");
// Lies far from both other rectangles, so it touches neither.
CreateChangeset("Harbour", "POLYGON((500 500,600 500,600 600,500 600,500 500))");

Console.WriteLine($"Changeset '{mainStreet.Title}' ({changesetType.Name})");
Console.WriteLine("  editable layers: " + string.Join(", ", layers.GetEditables(mainStreet.Id).Select(l => l.Name)));
Console.WriteLine("  basemap layers:  " + string.Join(", ", layers.GetBasemaps(mainStreet.Id).Select(l => l.Name)));
Console.WriteLine($"  edit area size:  {mainStreet.EditAreaSize}");
// Passes Main street's own edit area together with its id.
Console.WriteLine("  intersecting:    " + string.Join(", ", changesets.GetIntersectingEditingChangesets(mainStreet.Id, mainStreet.Data.EditArea).Select(c => c.Title)));

// A mistake the model checks for: a code outside its group's range.
try
{
    // Code 250 lies outside the 100–199 range of the Signs group set above.
    store.GetRepository<FeatureType>().Create(new FeatureType { Name = "Stop sign", Code = 250, FeatureTypeGroupId = signs.Id });
}
catch (FeatureTypeValidationException e)
{
    Console.WriteLine("Feature type refused: " + e.Message);
}
