// Stand-in for SQL Server's spatial types (Microsoft.SqlServer.Types), which Entity Framework's
// DbGeometry calls and which do not run on Linux. It hands geometry on to NetTopologySuite: well-known
// text in and out, area, envelope, validity, intersects and intersection. Every other spatial
// operation throws NotSupportedException.
using System;
using System.Data.Entity;
using System.Data.Entity.Spatial;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;

namespace Stubs.Spatial
{
    /// <summary>
    /// Makes <see cref="NtsSpatialServices"/> Entity Framework's spatial services; set it once with
    /// DbConfiguration.SetConfiguration before the first DbGeometry is made.
    /// </summary>
    public class NtsDbConfiguration : DbConfiguration
    {
        public NtsDbConfiguration()
        {
            SetDefaultSpatialServices(new NtsSpatialServices());
        }
    }

    /// <summary>
    /// Spatial services whose provider value is a NetTopologySuite <see cref="Geometry"/>.
    /// </summary>
    public class NtsSpatialServices : DbSpatialServices
    {
        private static Geometry Nts(DbGeometry geometryValue) => (Geometry)geometryValue.ProviderValue;

        /// <summary>
        /// Reads only WellKnownText. SQL Server's services also accept WellKnownBinary, but a value
        /// given only in binary is not read here.
        /// </summary>
        public override object CreateProviderValue(DbGeometryWellKnownValue wellKnownValue)
        {
            var geometry = new WKTReader().Read(wellKnownValue.WellKnownText);
            geometry.SRID = wellKnownValue.CoordinateSystemId;
            return geometry;
        }

        /// <summary>
        /// Fills only the text and the coordinate system. WellKnownBinary stays null, whereas SQL
        /// Server's services also fill it.
        /// </summary>
        public override DbGeometryWellKnownValue CreateWellKnownValue(DbGeometry geometryValue) =>
            new DbGeometryWellKnownValue { CoordinateSystemId = GetCoordinateSystemId(geometryValue), WellKnownText = AsText(geometryValue) };

        public override DbGeometry GeometryFromProviderValue(object providerValue) => CreateGeometry(this, (Geometry)providerValue);

        public override DbGeometry GeometryFromText(string wellKnownText) => GeometryFromText(wellKnownText, DbGeometry.DefaultCoordinateSystemId);

        public override DbGeometry GeometryFromText(string wellKnownText, int coordinateSystemId) =>
            CreateGeometry(this, CreateProviderValue(new DbGeometryWellKnownValue { CoordinateSystemId = coordinateSystemId, WellKnownText = wellKnownText }));

        public override int GetCoordinateSystemId(DbGeometry geometryValue) => Nts(geometryValue).SRID;

        public override DbGeometry GetEnvelope(DbGeometry geometryValue) => CreateGeometry(this, Nts(geometryValue).Envelope);

        public override bool GetIsValid(DbGeometry geometryValue) => Nts(geometryValue).IsValid;

        public override string AsText(DbGeometry geometryValue) => Nts(geometryValue).AsText();

        public override bool Intersects(DbGeometry geometryValue, DbGeometry otherGeometry) => Nts(geometryValue).Intersects(Nts(otherGeometry));

        public override DbGeometry Intersection(DbGeometry geometryValue, DbGeometry otherGeometry) =>
            CreateGeometry(this, Nts(geometryValue).Intersection(Nts(otherGeometry)));

        public override double? GetArea(DbGeometry geometryValue) => Nts(geometryValue).Area;

        #region Not supported
        public override DbGeography GeographyFromProviderValue(object providerValue) => throw new NotSupportedException();
        public override object CreateProviderValue(DbGeographyWellKnownValue wellKnownValue) => throw new NotSupportedException();
        public override DbGeographyWellKnownValue CreateWellKnownValue(DbGeography geographyValue) => throw new NotSupportedException();
        public override DbGeography GeographyFromBinary(byte[] wellKnownBinary) => throw new NotSupportedException();
        public override DbGeography GeographyFromBinary(byte[] wellKnownBinary, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeography GeographyLineFromBinary(byte[] lineWellKnownBinary, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeography GeographyPointFromBinary(byte[] pointWellKnownBinary, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeography GeographyPolygonFromBinary(byte[] polygonWellKnownBinary, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeography GeographyMultiLineFromBinary(byte[] multiLineWellKnownBinary, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeography GeographyMultiPointFromBinary(byte[] multiPointWellKnownBinary, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeography GeographyMultiPolygonFromBinary(byte[] multiPolygonWellKnownBinary, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeography GeographyCollectionFromBinary(byte[] geographyCollectionWellKnownBinary, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeography GeographyFromText(string wellKnownText) => throw new NotSupportedException();
        public override DbGeography GeographyFromText(string wellKnownText, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeography GeographyLineFromText(string lineWellKnownText, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeography GeographyPointFromText(string pointWellKnownText, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeography GeographyPolygonFromText(string polygonWellKnownText, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeography GeographyMultiLineFromText(string multiLineWellKnownText, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeography GeographyMultiPointFromText(string multiPointWellKnownText, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeography GeographyMultiPolygonFromText(string multiPolygonKnownText, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeography GeographyCollectionFromText(string geographyCollectionWellKnownText, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeography GeographyFromGml(string geographyMarkup) => throw new NotSupportedException();
        public override DbGeography GeographyFromGml(string geographyMarkup, int coordinateSystemId) => throw new NotSupportedException();
        public override int GetCoordinateSystemId(DbGeography geographyValue) => throw new NotSupportedException();
        public override int GetDimension(DbGeography geographyValue) => throw new NotSupportedException();
        public override string GetSpatialTypeName(DbGeography geographyValue) => throw new NotSupportedException();
        public override bool GetIsEmpty(DbGeography geographyValue) => throw new NotSupportedException();
        public override string AsText(DbGeography geographyValue) => throw new NotSupportedException();
        public override byte[] AsBinary(DbGeography geographyValue) => throw new NotSupportedException();
        public override string AsGml(DbGeography geographyValue) => throw new NotSupportedException();
        public override bool SpatialEquals(DbGeography geographyValue, DbGeography otherGeography) => throw new NotSupportedException();
        public override bool Disjoint(DbGeography geographyValue, DbGeography otherGeography) => throw new NotSupportedException();
        public override bool Intersects(DbGeography geographyValue, DbGeography otherGeography) => throw new NotSupportedException();
        public override DbGeography Buffer(DbGeography geographyValue, double distance) => throw new NotSupportedException();
        public override double Distance(DbGeography geographyValue, DbGeography otherGeography) => throw new NotSupportedException();
        public override DbGeography Intersection(DbGeography geographyValue, DbGeography otherGeography) => throw new NotSupportedException();
        public override DbGeography Union(DbGeography geographyValue, DbGeography otherGeography) => throw new NotSupportedException();
        public override DbGeography Difference(DbGeography geographyValue, DbGeography otherGeography) => throw new NotSupportedException();
        public override DbGeography SymmetricDifference(DbGeography geographyValue, DbGeography otherGeography) => throw new NotSupportedException();
        public override int? GetElementCount(DbGeography geographyValue) => throw new NotSupportedException();
        public override DbGeography ElementAt(DbGeography geographyValue, int index) => throw new NotSupportedException();
        public override double? GetLatitude(DbGeography geographyValue) => throw new NotSupportedException();
        public override double? GetLongitude(DbGeography geographyValue) => throw new NotSupportedException();
        public override double? GetElevation(DbGeography geographyValue) => throw new NotSupportedException();
        public override double? GetMeasure(DbGeography geographyValue) => throw new NotSupportedException();
        public override double? GetLength(DbGeography geographyValue) => throw new NotSupportedException();
        public override DbGeography GetStartPoint(DbGeography geographyValue) => throw new NotSupportedException();
        public override DbGeography GetEndPoint(DbGeography geographyValue) => throw new NotSupportedException();
        public override bool? GetIsClosed(DbGeography geographyValue) => throw new NotSupportedException();
        public override int? GetPointCount(DbGeography geographyValue) => throw new NotSupportedException();
        public override DbGeography PointAt(DbGeography geographyValue, int index) => throw new NotSupportedException();
        public override double? GetArea(DbGeography geographyValue) => throw new NotSupportedException();
        public override DbGeometry GeometryFromBinary(byte[] wellKnownBinary) => throw new NotSupportedException();
        public override DbGeometry GeometryFromBinary(byte[] wellKnownBinary, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeometry GeometryLineFromBinary(byte[] lineWellKnownBinary, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeometry GeometryPointFromBinary(byte[] pointWellKnownBinary, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeometry GeometryPolygonFromBinary(byte[] polygonWellKnownBinary, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeometry GeometryMultiLineFromBinary(byte[] multiLineWellKnownBinary, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeometry GeometryMultiPointFromBinary(byte[] multiPointWellKnownBinary, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeometry GeometryMultiPolygonFromBinary(byte[] multiPolygonWellKnownBinary, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeometry GeometryCollectionFromBinary(byte[] geometryCollectionWellKnownBinary, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeometry GeometryLineFromText(string lineWellKnownText, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeometry GeometryPointFromText(string pointWellKnownText, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeometry GeometryPolygonFromText(string polygonWellKnownText, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeometry GeometryMultiLineFromText(string multiLineWellKnownText, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeometry GeometryMultiPointFromText(string multiPointWellKnownText, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeometry GeometryMultiPolygonFromText(string multiPolygonKnownText, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeometry GeometryCollectionFromText(string geometryCollectionWellKnownText, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeometry GeometryFromGml(string geometryMarkup) => throw new NotSupportedException();
        public override DbGeometry GeometryFromGml(string geometryMarkup, int coordinateSystemId) => throw new NotSupportedException();
        public override DbGeometry GetBoundary(DbGeometry geometryValue) => throw new NotSupportedException();
        public override int GetDimension(DbGeometry geometryValue) => throw new NotSupportedException();
        public override string GetSpatialTypeName(DbGeometry geometryValue) => throw new NotSupportedException();
        public override bool GetIsEmpty(DbGeometry geometryValue) => throw new NotSupportedException();
        public override bool GetIsSimple(DbGeometry geometryValue) => throw new NotSupportedException();
        public override byte[] AsBinary(DbGeometry geometryValue) => throw new NotSupportedException();
        public override string AsGml(DbGeometry geometryValue) => throw new NotSupportedException();
        public override bool SpatialEquals(DbGeometry geometryValue, DbGeometry otherGeometry) => throw new NotSupportedException();
        public override bool Disjoint(DbGeometry geometryValue, DbGeometry otherGeometry) => throw new NotSupportedException();
        public override bool Touches(DbGeometry geometryValue, DbGeometry otherGeometry) => throw new NotSupportedException();
        public override bool Crosses(DbGeometry geometryValue, DbGeometry otherGeometry) => throw new NotSupportedException();
        public override bool Within(DbGeometry geometryValue, DbGeometry otherGeometry) => throw new NotSupportedException();
        public override bool Contains(DbGeometry geometryValue, DbGeometry otherGeometry) => throw new NotSupportedException();
        public override bool Overlaps(DbGeometry geometryValue, DbGeometry otherGeometry) => throw new NotSupportedException();
        public override bool Relate(DbGeometry geometryValue, DbGeometry otherGeometry, string matrix) => throw new NotSupportedException();
        public override DbGeometry Buffer(DbGeometry geometryValue, double distance) => throw new NotSupportedException();
        public override double Distance(DbGeometry geometryValue, DbGeometry otherGeometry) => throw new NotSupportedException();
        public override DbGeometry GetConvexHull(DbGeometry geometryValue) => throw new NotSupportedException();
        public override DbGeometry Union(DbGeometry geometryValue, DbGeometry otherGeometry) => throw new NotSupportedException();
        public override DbGeometry Difference(DbGeometry geometryValue, DbGeometry otherGeometry) => throw new NotSupportedException();
        public override DbGeometry SymmetricDifference(DbGeometry geometryValue, DbGeometry otherGeometry) => throw new NotSupportedException();
        public override int? GetElementCount(DbGeometry geometryValue) => throw new NotSupportedException();
        public override DbGeometry ElementAt(DbGeometry geometryValue, int index) => throw new NotSupportedException();
        public override double? GetXCoordinate(DbGeometry geometryValue) => throw new NotSupportedException();
        public override double? GetYCoordinate(DbGeometry geometryValue) => throw new NotSupportedException();
        public override double? GetElevation(DbGeometry geometryValue) => throw new NotSupportedException();
        public override double? GetMeasure(DbGeometry geometryValue) => throw new NotSupportedException();
        public override double? GetLength(DbGeometry geometryValue) => throw new NotSupportedException();
        public override DbGeometry GetStartPoint(DbGeometry geometryValue) => throw new NotSupportedException();
        public override DbGeometry GetEndPoint(DbGeometry geometryValue) => throw new NotSupportedException();
        public override bool? GetIsClosed(DbGeometry geometryValue) => throw new NotSupportedException();
        public override bool? GetIsRing(DbGeometry geometryValue) => throw new NotSupportedException();
        public override int? GetPointCount(DbGeometry geometryValue) => throw new NotSupportedException();
        public override DbGeometry PointAt(DbGeometry geometryValue, int index) => throw new NotSupportedException();
        public override DbGeometry GetCentroid(DbGeometry geometryValue) => throw new NotSupportedException();
        public override DbGeometry GetPointOnSurface(DbGeometry geometryValue) => throw new NotSupportedException();
        public override DbGeometry GetExteriorRing(DbGeometry geometryValue) => throw new NotSupportedException();
        public override int? GetInteriorRingCount(DbGeometry geometryValue) => throw new NotSupportedException();
        public override DbGeometry InteriorRingAt(DbGeometry geometryValue, int index) => throw new NotSupportedException();
        #endregion
    }
}
