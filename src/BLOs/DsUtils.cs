/*
 * Splits qualified feature class names and catalog paths into their parts, with no database
 * access.
 */
using System;
using Welnevel.Model.Core.BLOs;
using Welnevel.Ted.Model.Entities;

namespace Welnevel.Ted.Model.BLOs
{
    public static class DsUtils
    {
        /// <summary>
        /// Splits on dots, dropping empty parts. "gis.dbo.Roads" gives database gis, owner dbo and
        /// name Roads; "dbo.Roads" gives only owner and name. Zero or four or more parts leave
        /// database and owner null and return the whole input as name. fcName must not be null.
        /// </summary>
        public static void ParseFeatureClassName(string fcName, out string database, out string owner, out string name)
        {

            database = null;
            owner = null;

            var tokens = fcName.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);

            if (tokens.Length == 3) {
                database = tokens[0];
                owner = tokens[1];
                name = tokens[2];
                return;
            }

            if (tokens.Length == 2)
            {
                owner = tokens[0];
                name = tokens[1];
                return;
            }

            if (tokens.Length == 1) {
                name = tokens[0];
                return;
            }

            name = fcName;
        }

        /// <summary>
        /// Returns the part before the backslash only for a two-part path: "Hydro\Rivers" gives
        /// Hydro, while "Rivers" or blank input gives an empty string.
        /// </summary>
        public static string ParseFeatureDatasetName(string catalogPath) {

            string featureDatasetName = string.Empty;
            if (string.IsNullOrWhiteSpace(catalogPath)) {
                return featureDatasetName;
            }

            var tokens = catalogPath.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);

            if (tokens.Length == 2) {
                featureDatasetName = tokens[0];
            }

            return featureDatasetName;
        }
    }
}
