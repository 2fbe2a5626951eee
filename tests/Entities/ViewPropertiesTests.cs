/*
 * Tests for computed display properties of entities: AppUser name forms, Changeset and DocDocument
 * values drawn from their collections, the joined map service URL, the sorted validation group
 * names, and ToString formats. Each entity is built with object initializers, with no store
 * involved.
 */
using System;
using System.Collections.Generic;
using Welnevel.Ted.Model.Entities;
using Xunit;

namespace Welnevel.Ted.Model.Tests.Entities
{
    public class ViewPropertiesTests
    {
        /// <summary>
        /// The first-last and last-first forms join the names with one space. The org form adds the
        /// organization name in parentheses. ToString lists Id, OrganizationId, LastName and
        /// AccessRole, which prints 0 when unset.
        /// </summary>
        [Fact]
        public void AppUser_NamesAndToString()
        {
            var user = new AppUser
            {
                Id = 2, OrganizationId = 5, FirstName = "Jan", LastName = "Novák", Email = "jan@x.cz",
                Organization = new Organization { Name = "Praha" }
            };

            Assert.Equal("Jan Novák", user.FirstLastName);
            Assert.Equal("Novák Jan", user.LastFirstName);
            Assert.Equal("Novák Jan (Praha)", user.LastFirstNameAndOrg);
            Assert.Equal("[AppUser]: Id=2, OrganizationId=5, LastName=Novák, AccessRole=0", user.ToString());
        }

        /// <summary>
        /// With only one name, all three forms give that name alone, with no extra space and no
        /// parentheses, since no organization is set. With neither name, all three fall back to the
        /// email.
        /// </summary>
        [Fact]
        public void AppUser_WithOneName_UsesIt_AndWithNoNames_UsesTheEmail()
        {
            var lastOnly = new AppUser { LastName = "Novák" };
            var firstOnly = new AppUser { FirstName = "Jan" };
            var nameless = new AppUser { Email = "jan@x.cz" };

            Assert.Equal(("Novák", "Novák", "Novák"), (lastOnly.FirstLastName, lastOnly.LastFirstName, lastOnly.LastFirstNameAndOrg));
            Assert.Equal(("Jan", "Jan", "Jan"), (firstOnly.FirstLastName, firstOnly.LastFirstName, firstOnly.LastFirstNameAndOrg));
            Assert.Equal(("jan@x.cz", "jan@x.cz", "jan@x.cz"), (nameless.FirstLastName, nameless.LastFirstName, nameless.LastFirstNameAndOrg));
        }

        /// <summary>
        /// Both values are null while Documents is empty. Once documents exist, only the first one
        /// counts, and each newline in its description becomes ", ".
        /// </summary>
        [Fact]
        public void Changeset_DocumentIdAndName_ComeFromTheFirstDocument()
        {
            var changeset = new Changeset();
            Assert.Equal((null, null), (changeset.DocumentId, changeset.DocumentName));

            changeset.Documents.Add(new DocDocument { Id = 7, Description = "Line 1" + Environment.NewLine + "Line 2" });
            changeset.Documents.Add(new DocDocument { Id = 8, Description = "Other" });

            Assert.Equal((7, "Line 1, Line 2"), (changeset.DocumentId, changeset.DocumentName));
        }

        /// <summary>
        /// ChangesetId and Changeset come from the first changeset only. AttachmentsCount skips
        /// deleted attachments, so three attachments with one deleted give 2.
        /// </summary>
        [Fact]
        public void DocDocument_ChangesetAndAttachmentsCount()
        {
            var document = new DocDocument();
            Assert.Equal((null, null, 0), (document.ChangesetId, document.Changeset, document.AttachmentsCount));

            var changeset = new Changeset { Id = 4 };
            document.Changesets.Add(changeset);
            document.Changesets.Add(new Changeset { Id = 5 });
            document.Attachments.Add(new DocAttachment());
            document.Attachments.Add(new DocAttachment { IsDeleted = true });
            document.Attachments.Add(new DocAttachment());

            Assert.Equal((4, changeset, 2), (document.ChangesetId, document.Changeset, document.AttachmentsCount));
        }

        /// <summary>
        /// Url stays null until MapServer is set. It then joins the server URL and the relative URL
        /// with a slash.
        /// </summary>
        [Fact]
        public void DsMapService_Url_JoinsServerAndRelativeUrl()
        {
            var mapService = new DsMapService { RelativeUrl = "rest/roads" };
            Assert.Null(mapService.Url);

            mapService.MapServer = new DscMapServer { Url = "http://maps" };

            Assert.Equal("http://maps/rest/roads", mapService.Url);
        }

        /// <summary>
        /// With no groups the result is an empty string, not null. Deleted groups are dropped and
        /// the rest are sorted by name, so B, deleted C and A give "A, B".
        /// </summary>
        [Fact]
        public void Validation_ValidationGroupNames_SortsTheGroupsThatAreNotDeleted()
        {
            var validation = new Validation();
            Assert.Equal("", validation.ValidationGroupNames);

            validation.ValidationGroups = new List<ValidationGroup>
            {
                new ValidationGroup { Name = "B" }, new ValidationGroup { Name = "C", IsDeleted = true }, new ValidationGroup { Name = "A" }
            };

            Assert.Equal("A, B", validation.ValidationGroupNames);
        }

        /// <summary>
        /// A null ParentId prints as nothing after its equals sign.
        /// </summary>
        [Fact]
        public void Organization_ToString()
        {
            Assert.Equal("[Organization]: Id=5, ParentId=, Name=X", new Organization { Id = 5, Name = "X" }.ToString());
        }
    }
}
