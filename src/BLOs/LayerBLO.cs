/*
 * Builds new, unsaved layer objects, either from a data source or by copying an existing layer.
 * The sources are a map service, feature class, feature type group or feature type category. Each
 * overload picks the matching Layer subtype and fills in its name and its link to the source.
 * Nothing is saved to the database here.
 */
using Welnevel.Model.Core.BLOs;
using Welnevel.Sde.Model.Enums;
using Welnevel.Ted.Model.Entities;

namespace Welnevel.Ted.Model.BLOs {
    public class LayerBLO : BLOBase
    {
        public LayerMS NewFrom(long changesetTypeId, DsMapService mapService)
        {
            // The layer name falls back to the service's RelativeUrl when the service Name is null
            // or whitespace.
            return new LayerMS
            {
                    Name = string.IsNullOrWhiteSpace(mapService.Name) ? mapService.RelativeUrl : mapService.Name,
                    Description = mapService.Description,
                    MapServiceId = mapService.Id,
                    MapService = mapService
            };
        }

        public LayerFC NewFrom(long changesetTypeId, DsFeatureClass featureClass)
        {
            return new LayerFC
            {
                Name = featureClass.Name,
                FeatureClassId = featureClass.Id,
                FeatureClass = featureClass
            };
        }

        public LayerFTG NewFrom(long changesetTypeId, FeatureTypeGroup featureTypeGroup)
        {
            return new LayerFTG
            {
                Name = featureTypeGroup.Name,
                FeatureTypeGroupId = featureTypeGroup.Id,
                FeatureTypeGroup = featureTypeGroup
            };
        }

        public LayerFTGC NewFrom(long changesetTypeId, FeatureTypeCategory featureTypeCategory)
        {
            // Category layers are created read-only; the other source overloads leave IsEditable
            // at its default.
            return new LayerFTGC
            {
                Name = featureTypeCategory.Name,
                FeatureTypeCategoryId = featureTypeCategory.Id,
                FeatureTypeCategory = featureTypeCategory,
                IsEditable = false
            };
        }

        /// <summary>
        /// Copies a layer into a fresh instance of the same subtype, plus the shared display
        /// settings. It carries only the source foreign key, not the navigation object. Returns
        /// null for any Layer subtype other than the four handled.
        /// </summary>
        public Layer NewFrom(long changesetTypeId, Layer layer)
        {
            Layer layerNew = null;

            if (layer is LayerFTG)
            {
               layerNew = new LayerFTG {
                    FeatureTypeGroupId = (layer as LayerFTG).FeatureTypeGroupId
                };
            }
            else if (layer is LayerFTGC)
            {
                layerNew = new LayerFTGC {
                    FeatureTypeCategoryId = (layer as LayerFTGC).FeatureTypeCategoryId
                };
            }
            else if (layer is LayerFC)
            {
                layerNew = new LayerFC {
                    FeatureClassId = (layer as LayerFC).FeatureClassId
                };
            }
            else if (layer is LayerMS)
            {
                layerNew = new LayerMS
                {
                    MapServiceId = (layer as LayerMS).MapServiceId
                };
            }

            // Reached when the layer matches none of the type checks, which includes a null layer,
            // since null fails every is test.
            if (layerNew == null)
            {
                return null;
            }

            layerNew.Name = layer.Name;
            layerNew.IsEditable = layer.IsEditable;
            layerNew.IsBasemap = layer.IsBasemap;
            layerNew.MinScale = layer.MinScale;
            layerNew.MaxScale = layer.MaxScale;
            layerNew.FilterExpression = layer.FilterExpression;
            layerNew.Description = layer.Description;

            return layerNew;
        }


    }
}
