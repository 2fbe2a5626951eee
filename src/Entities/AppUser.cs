/*
 * Defines the application user entity, which belongs to exactly one organization, carries creation
 * and edit timestamps and a deleted flag, and exposes display names computed in memory rather than
 * stored. AppUserMapper configures the model: it marks the inherited RowVersion as the concurrency
 * token and makes the organization link required through OrganizationId.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Security.Principal;
using Welnevel.Model.Core.Infrastructure.API;
using Welnevel.Model.Core.Infrastructure.EF;
using Ted.Model.Enums;

namespace Welnevel.Ted.Model.Entities
{
    public class AppUser : WelnevelAppUser, ILightDeletableEntity
    {
        public DateTime Created { get; set; }

        public DateTime? Edited { get; set; }

        public bool IsDeleted { get; set; }


        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string ExternalId { get; set; }
        public string CellPhone { get; set; }

        public TedAccessRoleEnum AccessRole { get; set; }

        /// <summary>
        /// Foreign key for Organization, which the mapper makes required, so every saved user must
        /// reference an existing organization.
        /// </summary>
        public int OrganizationId { get; set; }
        public virtual Organization Organization { get; set; }



        /// <summary>
        /// Intended for logging; uses the runtime type name, so a derived type prints its own name.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[{0}]: Id={1}, OrganizationId={2}, LastName={3}, AccessRole={4}",
                GetType().Name,
                this.Id,
                OrganizationId,
                LastName,
                AccessRole);
        }



        /// <summary>
        /// The empty check runs on the two names joined together, so it falls back to the inherited
        /// Email only when both are null or empty; for example, FirstName "Ann" and LastName null
        /// give "Ann", and both set give "Ann Lee".
        /// </summary>
        [NotMapped]
        public string FirstLastName
        {
            get
            {
                if (string.IsNullOrEmpty(this.FirstName + this.LastName))
                    return this.Email;

                if (string.IsNullOrEmpty(this.FirstName))
                    return this.LastName;
                else if (string.IsNullOrEmpty(this.LastName))
                    return this.FirstName;
                else
                    return this.FirstName + " " + this.LastName;
            }
        }

        /// <summary>
        /// Same fallbacks as FirstLastName, but with the surname first when both names are present,
        /// for example "Lee Ann".
        /// </summary>
        [NotMapped]
        public string LastFirstName
        {
            get
            {
                if (string.IsNullOrEmpty(this.LastName + this.FirstName))
                    return this.Email;

                if (string.IsNullOrEmpty(this.FirstName))
                    return this.LastName;
                else if (string.IsNullOrEmpty(this.LastName))
                    return this.FirstName;
                else
                    return this.LastName + " " + this.FirstName;
            }
        }

        /// <summary>
        /// The organization name is added only when both names are present, for example "Lee Ann
        /// (OrgName)", and only that branch reads Organization, so the navigation must be loaded or
        /// loadable there.
        /// </summary>
        [NotMapped]
        public string LastFirstNameAndOrg
        {
            get
            {
                if (string.IsNullOrEmpty(this.LastName + this.FirstName))
                    return this.Email;

                if (string.IsNullOrEmpty(this.FirstName))
                    return this.LastName;
                else if (string.IsNullOrEmpty(this.LastName))
                    return this.FirstName;
                else
                    return string.Format("{0} {1} ({2})", this.LastName, this.FirstName, this.Organization.Name);
            }
        }
    }

    public class AppUserMapper : IEntityMapper
    {
        public void Map(DbModelBuilder modelBuilder)
        {
            // RowVersion is checked on update, so saving a stale copy of a user fails instead of
            // overwriting newer changes.
            modelBuilder.Entity<AppUser>().Property(x => x.RowVersion).IsRowVersion();

            // THIS RELATION IS REQUIRED!
            modelBuilder.Entity<AppUser>()
                .HasRequired(x => x.Organization)
                .WithMany(x => x.Users)
                .HasForeignKey(x => x.OrganizationId);
        }
    }
}
