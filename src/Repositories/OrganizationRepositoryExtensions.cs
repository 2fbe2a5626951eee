/*
 * Walks the organization tree by ParentId to return an organization with all its descendants, or
 * the users of an organization and optionally of every descendant. Each public method checks the
 * root with GetById. A private recursive helper then issues one query per visited organization and
 * appends the results to a shared list in depth-first order.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Welnevel.Model.Core.Repositories;
using Welnevel.Ted.Model.Entities;

namespace Welnevel.Ted.Model.Repositories
{
    public static class OrganizationRepositoryExtensions
    {
        public static IList<Organization> GetSubOrganizations(this IGenericRepository<Organization> repository,
            int organizationId, bool includeChildrensChildren = true)
        {
            var toReturn = new List<Organization>();

            var organization = repository.GetById(organizationId);
            if (organization == null)
                return toReturn;

            // The root goes first and descendants follow in pre-order, so for A with child B whose
            // child is C the result is A, B, C.
            toReturn.Add(organization);

            //rekurzivne nacti vsechny pobocky, dokud se neco vrati
            GetSubOrganizations(repository, organization, ref toReturn);
            return toReturn;
        }

        private static void GetSubOrganizations(IGenericRepository<Organization> repository,
            Organization organization, ref List<Organization> organizations)
        {
            // Descendants are loaded with Childs, Parent and Users, while the root keeps whatever
            // GetById loaded.
            var children = repository.All().Include(x => x.Childs).Include(x => x.Parent).Include(x => x.Users)
                .Where(x => x.ParentId == organization.Id).ToList();
            foreach (var child in children)
            {
                organizations.Add(child);
                GetSubOrganizations(repository, child, ref organizations);
            }
        }


        public static IList<AppUser> GetUsers(this IGenericRepository<Organization> repository,
            int organizationId, bool includeUsersFromSubOrganizations = true)
        {
            var organization = repository.GetById(organizationId);
            if (organization == null)
                return new List<AppUser>();

            // Direct users are queried by the id passed in, and the organization lookup above only
            // decides between this and an empty list.
            var toReturn =
                repository.GetRepository<AppUser>().All().Include(x => x.Organization).Where(x => x.OrganizationId == organizationId).ToList();

            if (!includeUsersFromSubOrganizations) return toReturn;

            //rekurzivne nacti vsechny uzivatele, dokud se neco vrati
            GetUsers(repository, organization, ref toReturn);

            return toReturn;
        }

        private static void GetUsers(IGenericRepository<Organization> repository,
            Organization organization, ref List<AppUser> users)
        {
            var children =
                repository.All().Include(x => x.Childs).Where(x => x.ParentId == organization.Id).ToList();
            foreach (var child in children)
            {
                // Each child's users are appended before the walk recurses into that child, which
                // gives the same depth-first order as the organization walk.
                var childUsers =
                    repository.GetRepository<AppUser>()
                        .All()
                        .Include(x => x.Organization)
                        .Where(x => x.OrganizationId == child.Id)
                        .ToList();

                users.AddRange(childUsers);
                GetUsers(repository, child, ref users);
            }
        }
    }
}
