using System;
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
    }
}
