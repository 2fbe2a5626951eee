/*
 * Provides the changeset repository, which hides soft-deleted changesets by default and fills in
 * derived fields from the attached ChangesetData on create and update. Create also sets the state,
 * a fresh GlobalId and the Has* flags. The GetById methods load a changeset with its documents and
 * reload each one from the store. The extension methods add loading that includes Data and a
 * spatial query for other open changesets with an overlapping edit area.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Spatial;
using System.Linq;
using System.Threading.Tasks;
using Welnevel.Model.Core.Repositories;
using Welnevel.Model.Core.Stores.API;
using Welnevel.Ted.Model.Entities;
using DocDocument = Welnevel.Ted.Model.Entities.DocDocument;

namespace Welnevel.Ted.Model.Repositories
{
    public class ChangesetRepository : GenericRepository<Changeset>
    {
        public ChangesetRepository(IStoreAsync<Changeset> store)
            : base(store, e => e.IsDeleted == false)
        {
        }

        /// <summary>
        /// Always sets State to New, IsDeleted to false and a new GlobalId, replacing any values
        /// the caller set, before handing the entity to the base Create.
        /// </summary>
        public override void Create(Changeset entity)
        {
            // A changeset without data gets an empty ChangesetData marked New, so it is saved with
            // the changeset and Data is never null afterwards.
            entity.Data = entity.Data ?? new ChangesetData { ObjectState = Welnevel.Model.Core.Enums.ObjectState.New };

            // EditAreaSize is the area rounded half away from zero, so 12.5 gives 13 and a null
            // Area gives 0.
            if ((entity.Data != null) && (entity.Data.EditArea != null))
                entity.EditAreaSize = Convert.ToInt32(Math.Round(entity.Data.EditArea.Area ?? 0, MidpointRounding.AwayFromZero));

            entity.State = global::Ted.Model.Enums.ChangesetStateEnum.New;
            entity.IsDeleted = false;
            entity.HasEditArea = (entity.Data != null) && (entity.Data.EditArea != null);
            entity.HasFirstCheckOut = ((entity.Data != null) && (entity.Data.FirstCheckOutData != null));
            entity.HasCheckOut = ((entity.Data != null) && (entity.Data.CheckOutData != null));
            entity.HasCheckIn = ((entity.Data != null) && (entity.Data.CheckInData != null));
            entity.GlobalId = Guid.NewGuid();


            base.Create(entity);
        }

        /// <summary>
        /// Recomputes EditAreaSize only when an edit area is present, otherwise the stored size is
        /// kept; the Has* flags are not recomputed here.
        /// </summary>
        public override void Update(Changeset entity, bool supressDefaultFilter = false)
        {

            if ((entity.Data != null) && (entity.Data.EditArea != null))
                entity.EditAreaSize = Convert.ToInt32(Math.Round(entity.Data.EditArea.Area ?? 0, MidpointRounding.AwayFromZero));

            base.Update(entity, supressDefaultFilter);
        }

        /// <summary>
        /// Includes documents and the assignee organization and user, then reloads the changeset
        /// and each document so values already cached in the context are replaced with stored ones.
        /// </summary>
        public override Changeset GetById(int id, bool supressDefaultFilter = false)
        {

            var entity = All(supressDefaultFilter)
                .Include(e => e.Documents)
                .Include(e => e.AssigneeOrganization)
                .Include(e => e.AssigneeUser)
                .FirstOrDefault(e => e.Id == id);

            if (entity == null)
                return null;

            Reload(entity);
            foreach (DocDocument doc in entity.Documents)
            {
                GetStore<DocDocument>().Reload(doc);
            }

            return entity;
        }
    }

    public static class ChangesetRepositoryExtension
    {

        /// <summary>
        /// Like GetById, but includes Data instead of the assignee organization and user.
        /// </summary>
        public static Changeset GetByIdWithData(this IGenericRepository<Changeset> repository, int id, bool supressDefaultFilter = false)
        {

            var entity = repository.All(supressDefaultFilter)
                .Include(e => e.Documents)
                .Include(e => e.Data)
                .FirstOrDefault(e => e.Id == id);

            if (entity == null)
                return null;

            repository.Reload(entity);
            foreach (DocDocument doc in entity.Documents)
            {
                repository.GetStore<DocDocument>().Reload(doc);
            }

            return entity;
        }

        /// <summary>
        /// Always applies the default filter and does not reload, so values already cached in the
        /// context may be returned.
        /// </summary>
        public async static Task<Changeset> GetByIdWithDataAsync(this IGenericRepository<Changeset> repository, int id)
        {
            return await repository.All()
                .Include(e => e.Data)
                .FirstOrDefaultAsync(e => e.Id == id);
        }


        /// <summary>
        /// Excludes the changeset with the given id and any that are closed, have no first
        /// check-out or have no edit area; the overlap test runs on the DbGeometry values in the
        /// query.
        /// </summary>
        public static List<Changeset> GetIntersectingEditingChangesets(this IGenericRepository<Changeset> repository, int id, DbGeometry editArea)
        {
            return repository.All().Where(e => e.Id != id && e.State != global::Ted.Model.Enums.ChangesetStateEnum.Closed && e.HasFirstCheckOut && e.HasEditArea && e.Data != null && e.Data.EditArea.Intersects(editArea)).ToList();
        }
    }
}
