/*
 * Tests organization tree lookups: sub-organizations of a node, and users across that subtree or
 * of the node alone, with deleted users hidden.
 */
using System.Linq;
using Welnevel.Model.Core.Stores.LocalMemory;
using Welnevel.Ted.Model.Entities;
using Welnevel.Ted.Model.Repositories;
using Xunit;

namespace Welnevel.Ted.Model.Tests.Repositories
{
    public class OrganizationRepositoryTests
    {
        private readonly LocalMemoryStore<Organization> _store = new LocalMemoryStore<Organization>();

        [Fact]
        public void SubOrganizationsAndUsers()
        {
            var organizations = _store.GetRepository<Organization>();
            var users = _store.GetRepository<AppUser>();
            Organization Add(string name, Organization parent = null)
            {
                // A null ParentId makes the organization a root.
                var organization = new Organization { Name = name, ParentId = parent?.Id };
                organizations.Create(organization);
                return organization;
            }
            var root = Add("root");
            var a = Add("a", root);
            Add("other");
            var a1 = Add("a1", a);
            var b = Add("b", root);
            // Each tuple gives a user's last name, organization and deleted flag. "Gone" is a
            // deleted user of root.
            foreach (var (lastName, organization, deleted) in new[] { ("Root", root, false), ("A1", a1, false), ("B", b, false), ("Gone", root, true), ("Other", b, false) })
            {
                users.Create(new AppUser { LastName = lastName, OrganizationId = organization.Id, IsDeleted = deleted });
            }

            // The result includes root itself and its whole subtree, a1 under a included. "other"
            // is a separate root and is left out.
            Assert.Equal(new[] { "root", "a", "a1", "b" }, organizations.GetSubOrganizations(root.Id).Select(o => o.Name));
            // An unknown Id gives an empty list, not an error.
            Assert.Empty(organizations.GetSubOrganizations(99));
            // Users of all descendants are included. The deleted "Gone" is excluded.
            Assert.Equal(new[] { "Root", "A1", "B", "Other" }, organizations.GetUsers(root.Id).Select(u => u.LastName));
            // With false, only the organization's own users are returned.
            Assert.Equal(new[] { "Root" }, organizations.GetUsers(root.Id, false).Select(u => u.LastName));
            Assert.Empty(organizations.GetUsers(99));
        }
    }
}
