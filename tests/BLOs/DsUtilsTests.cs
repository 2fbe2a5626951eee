/*
 * Tests for the static DsUtils helpers, which split a dotted feature class name into database,
 * owner and name, and pull the dataset name out of a backslash catalog path.
 */
using Welnevel.Ted.Model.BLOs;
using Xunit;

namespace Welnevel.Ted.Model.Tests.BLOs
{
    public class DsUtilsTests
    {
        /// <summary>
        /// Three parts map to database, owner and name. "owner..roads" gives no database, owner
        /// "owner" and name "roads". A single part is only a name, and four parts are kept whole as
        /// the name.
        /// </summary>
        [Theory]
        [InlineData("db.owner.roads", "db", "owner", "roads")]
        [InlineData("owner..roads", null, "owner", "roads")]
        [InlineData("roads", null, null, "roads")]
        [InlineData("a.b.c.d", null, null, "a.b.c.d")]
        public void ParseFeatureClassName_SplitsByParts(string fcName, string database, string owner, string name)
        {
            DsUtils.ParseFeatureClassName(fcName, out var parsedDatabase, out var parsedOwner, out var parsedName);

            Assert.Equal((database, owner, name), (parsedDatabase, parsedOwner, parsedName));
        }

        /// <summary>
        /// A path with a dataset gives that dataset's name. A one-part path, an empty string and
        /// null all give an empty string rather than null.
        /// </summary>
        [Theory]
        [InlineData(@"\Dataset\Roads", "Dataset")]
        [InlineData(@"\Roads", "")]
        [InlineData("", "")]
        [InlineData(null, "")]
        public void ParseFeatureDatasetName_GivesTheDatasetOfATwoPartPath(string catalogPath, string expected)
        {
            Assert.Equal(expected, DsUtils.ParseFeatureDatasetName(catalogPath));
        }
    }
}
