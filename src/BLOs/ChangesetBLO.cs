/*
 * Updates a stored changeset's edit area from well-known text (WKT). It uses a unit of work that
 * is either passed in or created on first use. Both checks run before anything is written, so a
 * missing changeset or bad shape returns false without writing anything.
 */
using System.Linq;
using Welnevel.Model.Core.BLOs;
using Welnevel.Model.Core.UnitOfWork.EF;
using Welnevel.Ted.Model.Entities;
using System.Data.Entity;
using System.Data.Entity.Spatial;

namespace Welnevel.Ted.Model.BLOs
{
    public class ChangesetBLO : BLOBase
    {
        public ChangesetBLO()
        { }

        public ChangesetBLO(TedUnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        private TedUnitOfWork _unitOfWork;

        public TedUnitOfWork UnitOfWork
        {
            // Lazily creates a unit of work over a new TedDbContext when none was injected, then
            // reuses it.
            get { return _unitOfWork ?? (_unitOfWork = new TedUnitOfWork(new TedDbContext())); }
        }

        public bool UpdateEditArea(long id, string newGeometryAsWKT)
        {
            var changeset = UnitOfWork
                .GetRepository<Changeset>().All(false)
                .Include(e => e.Data)
                .FirstOrDefault(e => e.Id == id);

            if (changeset == null)
            {
                return false;
            }

            var newArea = DbGeometry.FromText(newGeometryAsWKT);
            if (newArea == null || newArea.IsValid == false)
            {
                return false;
            }

            //set edit area envelope
            changeset.EditAreaEnvelope = newArea.Envelope;

            // Data is loaded by the Include above; the envelope is the bounding box, e.g. a
            // triangle (0 0, 4 0, 0 3) gives the box 0–4 by 0–3.
            changeset.Data.EditArea = newArea;
            UnitOfWork.GetRepository<Changeset>().Update(changeset, false);
            UnitOfWork.SaveChanges();

            return true;
        }
    }
}
