/*
 * Tests for the changeset repository methods on an in-memory LocalMemoryStore. They cover what
 * Create resets and derives, how the GetById variants treat deleted and missing ids, how the edit
 * area size is computed, and which other changesets count as intersecting. xUnit makes a new class
 * instance for each test, so each test gets its own store.
 */
using System;
using System.Data.Entity.Spatial;
using System.Linq;
using System.Threading.Tasks;
using Ted.Model.Enums;
using Welnevel.Model.Core.Repositories;
using Welnevel.Model.Core.Stores.LocalMemory;
using Welnevel.Ted.Model.Entities;
using Welnevel.Ted.Model.Repositories;
using Xunit;

namespace Welnevel.Ted.Model.Tests.Repositories
{
    public class ChangesetRepositoryTests
    {
        private readonly IGenericRepository<Changeset> _changesets =
            new LocalMemoryStore<Changeset>().GetRepository<Changeset>();

        /// <summary>
        /// Create sets the state to New and IsDeleted to false, and replaces the caller's GlobalId
        /// with a new non-empty one that differs per changeset. It also supplies a Data object when
        /// none is given. The Has flags follow the data: a changeset with first check-out and
        /// check-out bytes reports those two as true, while a HasCheckIn set beforehand ends up
        /// false.
        /// </summary>
        [Fact]
        public void Create_StartsNewWithDataFlagsAndGlobalId()
        {
            var oldGlobalId = Guid.NewGuid();
            var bare = new Changeset { State = ChangesetStateEnum.Closed, IsDeleted = true, GlobalId = oldGlobalId, HasCheckIn = true };
            var checkedOut = new Changeset { Data = new ChangesetData { FirstCheckOutData = new byte[1], CheckOutData = new byte[1] } };

            _changesets.Create(bare);
            _changesets.Create(checkedOut);

            Assert.Equal((ChangesetStateEnum.New, false), (bare.State, bare.IsDeleted));
            Assert.NotEqual(Guid.Empty, bare.GlobalId);
            Assert.NotEqual(oldGlobalId, bare.GlobalId);
            Assert.NotEqual(bare.GlobalId, checkedOut.GlobalId);
            Assert.NotNull(bare.Data);
            Assert.Equal((false, false, false, false), (bare.HasEditArea, bare.HasFirstCheckOut, bare.HasCheckOut, bare.HasCheckIn));
            Assert.Equal((false, true, true, false), (checkedOut.HasEditArea, checkedOut.HasFirstCheckOut, checkedOut.HasCheckOut, checkedOut.HasCheckIn));
        }

        /// <summary>
        /// GetById and both WithData variants return null for a deleted id and for the
        /// never-created id 99. Only GetByIdWithData with true as its second argument returns the
        /// deleted changeset.
        /// </summary>
        [Fact]
        public async Task GetById_WithOrWithoutData_IsNullForAMissingOrDeletedId()
        {
            var changeset = new Changeset();
            var deleted = new Changeset();
            _changesets.Create(changeset);
            _changesets.Create(deleted);
            _changesets.Delete(deleted);

            Assert.Same(changeset, _changesets.GetById(changeset.Id));
            Assert.Same(changeset.Data, _changesets.GetByIdWithData(changeset.Id).Data);
            Assert.Same(changeset, await _changesets.GetByIdWithDataAsync(changeset.Id));
            Assert.Same(deleted, _changesets.GetByIdWithData(deleted.Id, true));
            foreach (var id in new[] { deleted.Id, 99 })
            {
                Assert.Null(_changesets.GetById(id));
                Assert.Null(_changesets.GetByIdWithData(id));
                Assert.Null(await _changesets.GetByIdWithDataAsync(id));
            }
        }

        /// <summary>
        /// Builds an axis-aligned square as WKT with its lower-left corner at x, y. The first point
        /// is repeated at the end to close the ring.
        /// </summary>
        private static DbGeometry Square(double x, double y, double size) =>
            DbGeometry.FromText($"POLYGON(({x} {y},{x + size} {y},{x + size} {y + size},{x} {y + size},{x} {y}))");

        /// <summary>
        /// The 10 by 10.05 rectangle has an area of 100.5, stored as 101. After the area is
        /// replaced with a 3 by 3 square, Update recomputes the size as 9.
        /// </summary>
        [Fact]
        public void EditAreaSize_IsTheRoundedArea_OnCreateAndUpdate()
        {
            var changeset = new Changeset { Data = new ChangesetData { EditArea = DbGeometry.FromText("POLYGON((0 0,10 0,10 10.05,0 10.05,0 0))") } };

            _changesets.Create(changeset);

            Assert.Equal((101, true), (changeset.EditAreaSize, changeset.HasEditArea));

            changeset.Data.EditArea = Square(0, 0, 3);
            _changesets.Update(changeset);

            Assert.Equal(9, changeset.EditAreaSize);
        }

        [Fact]
        public void GetIntersectingEditingChangesets_GivesOtherOpenCheckedOutOverlappingOnes()
        {
            // Only FirstCheckOutData is set, and it stays null when checkedOut is false, which
            // makes a changeset that was never checked out.
            Changeset Add(DbGeometry editArea, bool checkedOut = true)
            {
                var changeset = new Changeset { Data = new ChangesetData { EditArea = editArea, FirstCheckOutData = checkedOut ? new byte[1] : null } };
                _changesets.Create(changeset);
                return changeset;
            }
            // Squares of size 10 at 0,0 and 5,5 overlap between 5 and 10 on both axes. Of the
            // other five changesets, only the overlapping one is found. Self is excluded by its
            // id, the closed one by its state, the unchecked-out one by its missing data, the
            // square at 20,20 does not touch, and the one with no edit area is left out.
            var self = Add(Square(0, 0, 10));
            var overlapping = Add(Square(5, 5, 10));
            var closed = Add(Square(5, 5, 10));
            closed.State = ChangesetStateEnum.Closed;
            Add(Square(5, 5, 10), checkedOut: false);
            Add(Square(20, 20, 10));
            Add(null);

            var found = _changesets.GetIntersectingEditingChangesets(self.Id, self.Data.EditArea);

            Assert.Equal(new[] { overlapping.Id }, found.Select(c => c.Id));
        }
    }
}
