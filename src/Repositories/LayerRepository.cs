using System.Collections.Generic;
using System.Linq;
using Welnevel.Model.Core.Repositories;
using Welnevel.Model.Core.Stores;
using Welnevel.Model.Core.Stores.API;
using Welnevel.Model.Core.Stores.EF;
using Welnevel.Model.Core.Stores.LocalMemory;
using Welnevel.Ted.Model.Entities;
using Welnevel.Ted.Model.Exceptions;

namespace Welnevel.Ted.Model.Repositories
{
    /// <summary>
    /// Create and Update force the layer flags into one consistent set before saving.
    /// </summary>
    public class LayerRepository : GenericRepository<Layer>
    {

        public LayerRepository(IStoreAsync<Layer> store)
            : base(store, e => e.IsDeleted == false)
        {
        }

        //==============================================
        // MODIFY
        public override void Create(Layer entity)
        {

            // aerial layer is always basemap
            if (entity.IsAerial)
            {
                // Must come before the editable check below, so an aerial layer also loses
                // IsEditable.
                entity.IsBasemap = true;
            }

            // basemap is not editable
            // manager is not editable
            // basemap layer NEBO manager layer NEMŮŽE být editovatelná layer
            if (entity.IsBasemap || entity.IsManager)
            {
                // Basemap or manager wins over editable: a caller-supplied IsEditable = true is
                // silently overwritten.
                entity.IsEditable = false;
            }

            base.Create(entity);
        }

        /// <summary>
        /// Same normalisation as Create; both must stay in step or an update could bring back an
        /// editable basemap.
        /// </summary>
        public override void Update(Layer entity, bool supressDefaultFilter = false)
        {

            // aerial layer is always basemap
            if (entity.IsAerial)
            {
                entity.IsBasemap = true;
            }

            // basemap is not editable
            // manager is not editable
            // basemap layer NEBO manager layer NEMŮŽE být editovatelná layer
            if (entity.IsBasemap || entity.IsManager)
            {
                entity.IsEditable = false;
            }

            base.Update(entity, supressDefaultFilter);
        }
    }

    public static class LayerRepositoryExtensions
    {
        /// <summary>
        /// Reference layers: not basemap, not editable, not manager. Throws if the changeset id is
        /// not found, since Find's result is used unchecked.
        /// </summary>
        public static IList<Layer> GetReferentials(this IGenericRepository<Layer> repository, int changesetId)
        {
            var changeset = repository.GetStore<Changeset>().Find(changesetId);

            // Layers come through the navigation property, so IsDeleted is filtered here by hand.
            return changeset.ChangesetType.Layers.Where(e => e.IsDeleted == false && e.IsBasemap == false && (e.IsEditable == false) && e.IsManager == false).ToList();
        }

        public static IList<Layer> GetBasemaps(this IGenericRepository<Layer> repository, int changesetId)
        {
            var changeset = repository.GetStore<Changeset>().Find(changesetId);

            // Basemaps exclude manager layers, though Create already keeps them apart only for the
            // editable flag.
            return changeset.ChangesetType.Layers.Where(e => e.IsDeleted == false && e.IsBasemap && (e.IsManager == false)).ToList();
        }

        public static IList<Layer> GetEditables(this IGenericRepository<Layer> repository, int changesetId)
        {
            var changeset = repository.GetStore<Changeset>().Find(changesetId);

            // Since basemap and manager layers are never saved editable, this set does not overlap
            // GetBasemaps or GetManagers.
            return changeset.ChangesetType.Layers.Where(e => e.IsDeleted == false && e.IsEditable && (e.IsManager == false)).ToList();
        }

        public static IList<Layer> GetManagers(this IGenericRepository<Layer> repository, int changesetId)
        {
            var changeset = repository.GetStore<Changeset>().Find(changesetId);

            return changeset.ChangesetType.Layers.Where(e => e.IsDeleted == false && e.IsManager).ToList();
        }

        /// <summary>
        /// Edit-area and manager layers are left out; highest Order first, then the newest Id
        /// breaks ties.
        /// </summary>
        public static IList<Layer> GetEditorLayersByChangesetTypeIdOrderByOrderById(this IGenericRepository<Layer> repository, int changesetTypeId)
        {

            // zobrazovat pouze nahlášené závady
            // závady vložené manažerem ne - ty bude vidět dole v nespolknuté vrstvě
            return repository.All().Where(e => e.IsEditArea == false && e.IsManager == false && e.ChangesetTypeId == changesetTypeId).OrderByDescending(e => e.Order).ThenByDescending(e => e.Id).ToList();
        }

        /// <summary>
        /// All(true) skips the default filter, so IsDeleted is checked in the Where clause instead.
        /// </summary>
        public static IList<Layer> GetManagerLayersByChangesetTypeIdOrderByOrderById(this IGenericRepository<Layer> repository, int changesetTypeId)
        {

            // dole v seznamu zobrazovat jen vrstvy obsahující manažerovy závady ( závady zadané manažerem jsou ve vrstvě s IsManager == true)
            return repository.All(true).Where(e => e.IsDeleted == false && e.IsManager && e.ChangesetTypeId == changesetTypeId).OrderByDescending(e => e.Order).ThenByDescending(e => e.Id).ToList();
        }
    }
}
