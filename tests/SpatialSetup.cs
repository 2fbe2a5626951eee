using System.Data.Entity;
using System.Runtime.CompilerServices;
using Stubs.Spatial;

namespace Welnevel.Ted.Model.Tests
{
    /// <summary>
    /// Sets the spatial stand-in once, when the test assembly loads, before any DbGeometry is made.
    /// </summary>
    internal static class SpatialSetup
    {
        [ModuleInitializer]
        internal static void SetSpatialServices() => DbConfiguration.SetConfiguration(new NtsDbConfiguration());
    }
}
