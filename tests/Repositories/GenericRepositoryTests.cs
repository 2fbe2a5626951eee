/*
 * Checks the shared repository behaviour of the in-memory store. Organizations are soft-deleted:
 * they are flagged, stamped and hidden unless deleted rows are asked for. Employees are removed
 * outright. Created and Edited stamps are set on create and update, Ids run from 1, and
 * GetRepository returns a model-specific repository where one exists. A second class checks that
 * employee e-mail addresses must be unique.
 */
using System.Linq;
using Welnevel.Model.Core.Repositories;
using Welnevel.Model.Core.Stores.LocalMemory;
using Welnevel.Ted.Model.Entities;
using Welnevel.Ted.Model.Repositories;
using Xunit;

namespace Welnevel.Ted.Model.Tests.Repositories
{
    public class GenericRepositoryTests
    {
        private readonly LocalMemoryStore<Organization> _store = new LocalMemoryStore<Organization>();

        [Fact]
        public void Delete_LightDeletableEntity_HidesItAndKeepsTheRow()
        {
            var organizations = _store.GetRepository<Organization>();
            var kept = new Organization { Name = "Kept" };
            var deleted = new Organization { Name = "Deleted" };
            organizations.Create(kept);
            organizations.Create(deleted);

            // Deletion by Id; the object held here is flagged in place.
            organizations.Delete(deleted.Id);

            Assert.True(deleted.IsDeleted);
            Assert.NotNull(deleted.Edited);
            Assert.Equal(new[] { kept }, organizations.All());
            // Passing true includes deleted rows, still in creation order.
            Assert.Equal(new[] { kept, deleted }, organizations.All(true));
            Assert.Null(organizations.GetById(deleted.Id));
            // The same include-deleted flag makes the hidden row reachable by Id.
            Assert.Same(deleted, organizations.GetById(deleted.Id, true));
        }

        [Fact]
        public void Delete_OtherEntity_RemovesIt()
        {
            var employees = _store.GetRepository<Employee>();
            var employee = new Employee { Email = "a@x.cz" };
            employees.Create(employee);

            // Employee is deleted by entity and disappears even from All(true), so it is a hard
            // delete.
            employees.Delete(employee);

            Assert.Empty(employees.All(true));
        }

        [Fact]
        public void CreateAndUpdate_StampRecordEntities_AndIdsFollowOneAnother()
        {
            var employees = _store.GetRepository<Employee>();
            var first = new Employee();
            var second = new Employee();

            employees.Create(first);
            employees.Create(second);

            // Each store numbers Ids from 1, one per Create.
            Assert.Equal((1, 2), (first.Id, second.Id));
            Assert.NotEqual(default, first.Created);
            // Create sets Created only. Edited stays null until the first Update.
            Assert.Null(first.Edited);

            employees.Update(first);

            Assert.NotNull(first.Edited);
        }

        [Fact]
        public void GetRepository_GivesTheModelsRepository_ElseAGenericOne()
        {
            Assert.IsType<ChangesetRepository>(_store.GetRepository<Changeset>());
            Assert.IsType<DocDocumentTypeRepository>(_store.GetRepository<DocDocumentType>());
            // DocCompany has no repository of its own, so the generic one is returned.
            Assert.IsType<GenericRepository<DocCompany>>(_store.GetRepository<DocCompany>());
        }
    }

    public class EmployeeRepositoryTests
    {
        [Fact]
        public void Create_WithAnEmailAlreadyTaken_IsRefused()
        {
            var employees = new LocalMemoryStore<Employee>().GetRepository<Employee>();
            employees.Create(new Employee { Email = "jan@x.cz" });
            employees.Create(new Employee { Email = "eva@x.cz" });

            // The error is the DataAnnotations ValidationException, carrying a ValidationResult.
            var error = Assert.Throws<System.ComponentModel.DataAnnotations.ValidationException>(
                () => employees.Create(new Employee { Email = "jan@x.cz" }));

            Assert.Equal("Zaměstanec s e-mailem 'jan@x.cz' již existuje!", error.Message);
            // The validation result names Email as the offending member.
            Assert.Equal(new[] { "Email" }, error.ValidationResult.MemberNames);
            // The refused employee is not stored, so only the first two remain.
            Assert.Equal(2, employees.All().Count());
        }
    }
}
