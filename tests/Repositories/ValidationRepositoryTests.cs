/*
 * Tests the validation repositories. Deleting a group soft-deletes it and removes its changeset
 * type links outright. A validation exposes the names of its groups. Updating or deleting a result
 * marks resolved the details that share its run Id and feature Guid, and deletion keeps rows
 * instead of removing them. The remaining tests cover detail lookups and HasErrors and HasWarnings
 * per run. CreateResultWithDetails builds the result and details that several of these tests
 * share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welnevel.Model.Core.Stores.LocalMemory;
using Welnevel.Ted.Model.Entities;
using Welnevel.Ted.Model.Repositories;
using Xunit;

namespace Welnevel.Ted.Model.Tests.Repositories
{
    public class ValidationRepositoryTests
    {
        private readonly LocalMemoryStore<ValidationResult> _store = new LocalMemoryStore<ValidationResult>();
        /// <summary>
        /// Static, so every test in the class uses the same Guid. Matching details are keyed on it.
        /// </summary>
        private static readonly Guid Feature = Guid.NewGuid();

        [Fact]
        public void DeletingAGroup_RemovesItsChangesetTypeLinks()
        {
            var groups = _store.GetRepository<ValidationGroup>();
            var links = _store.GetRepository<ChangesetTypeValidationGroup>();
            var group = new ValidationGroup { Name = "Topology" };
            var other = new ValidationGroup { Name = "Attributes" };
            groups.Create(group);
            groups.Create(other);
            // ChangesetTypeId values 1 and 2 are plain numbers; no changeset type rows are
            // created.
            links.Create(new ChangesetTypeValidationGroup { ValidationGroupId = group.Id, ChangesetTypeId = 1 });
            links.Create(new ChangesetTypeValidationGroup { ValidationGroupId = group.Id, ChangesetTypeId = 2 });
            var kept = new ChangesetTypeValidationGroup { ValidationGroupId = other.Id, ChangesetTypeId = 1 };
            links.Create(kept);

            groups.Delete(group);

            Assert.True(group.IsDeleted);
            // The deleted group's links are gone even from All(true), while the group itself is
            // only flagged.
            Assert.Equal(new[] { kept }, links.All(true));
            Assert.Equal(new[] { other }, groups.All());
        }

        [Fact]
        public void Validations_ComeWithTheirGroups()
        {
            var validations = _store.GetRepository<Validation>();
            // The group is created inline through the navigation collection, not through its
            // repository.
            var validation = new Validation { Name = "Overlaps", ValidationGroups = new List<ValidationGroup> { new ValidationGroup { Name = "Topology" } } };
            validations.Create(validation);

            // With a single group, the names property is just that group's name.
            Assert.Equal("Topology", validations.GetById(validation.Id).ValidationGroupNames);
        }

        /// <summary>
        /// Returns the result for run 3 and Feature, its two matching details, and one detail for
        /// another feature in the same run. A fourth detail, in run 4 with the same feature, is
        /// stored but not returned.
        /// </summary>
        private (ValidationResult result, ValidationResultDetail[] matching, ValidationResultDetail otherFeature) CreateResultWithDetails()
        {
            var result = new ValidationResult { ValidationRunId = 3, FeatureGuid = Feature };
            _store.GetRepository<ValidationResult>().Create(result);
            var details = _store.GetRepository<ValidationResultDetail>();
            var matching = new[] { new ValidationResultDetail { ValidationRunId = 3, FeatureGuid = Feature }, new ValidationResultDetail { ValidationRunId = 3, FeatureGuid = Feature } };
            var otherFeature = new ValidationResultDetail { ValidationRunId = 3, FeatureGuid = Guid.NewGuid() };
            var otherRun = new ValidationResultDetail { ValidationRunId = 4, FeatureGuid = Feature };
            foreach (var detail in matching.Append(otherFeature).Append(otherRun))
            {
                details.Create(detail);
            }

            return (result, matching, otherFeature);
        }

        [Fact]
        public void UpdatingAResult_PushesIsResolvedToItsDetails()
        {
            var (result, matching, otherFeature) = CreateResultWithDetails();

            result.IsResolved = true;
            _store.GetRepository<ValidationResult>().Update(result);

            // Only details matching both run and feature are resolved. The count of 2 shows the
            // run 4 detail stayed unresolved too.
            Assert.All(matching, d => Assert.True(d.IsResolved));
            Assert.False(otherFeature.IsResolved);
            Assert.Equal(2, _store.GetRepository<ValidationResultDetail>().All().Count(d => d.IsResolved));
        }

        [Fact]
        public void DeletingAResultOrADetail_MarksItResolvedAndKeepsIt()
        {
            var (result, matching, otherFeature) = CreateResultWithDetails();
            var results = _store.GetRepository<ValidationResult>();
            var details = _store.GetRepository<ValidationResultDetail>();

            // Deleting the result resolves it and also its matching details, as the next asserts
            // show.
            results.Delete(result);
            details.Delete(otherFeature);

            Assert.True(result.IsResolved);
            Assert.All(matching, d => Assert.True(d.IsResolved));
            Assert.True(otherFeature.IsResolved);
            // Nothing was removed: one result and all four details are still returned by All().
            Assert.Equal((1, 4), (results.All().Count(), details.All().Count()));
        }

        [Fact]
        public void DetailsOfARunAndFeature()
        {
            var (result, matching, _) = CreateResultWithDetails();
            var details = _store.GetRepository<ValidationResultDetail>();

            // The two matching details come back in creation order.
            Assert.Equal(matching, details.GetByValidationRunIdByFeatureGuid(3, Feature));
            // Looking up by the result gives the same pair, via its run Id and feature Guid.
            Assert.Equal(matching, details.GetByValidationResult(result));
        }

        [Fact]
        public void HasErrorsAndHasWarnings_OfARun()
        {
            var results = _store.GetRepository<ValidationResult>();
            results.Create(new ValidationResult { ValidationRunId = 1, IsWarning = true });
            results.Create(new ValidationResult { ValidationRunId = 2, IsWarning = false });

            // Run 1 has only a warning, so it has warnings and no errors.
            Assert.Equal((false, true), (results.HasErrors(1), results.HasWarnings(1)));
            Assert.Equal((true, false), (results.HasErrors(2), results.HasWarnings(2)));
            // Run 3 has no results at all, so both checks are false.
            Assert.Equal((false, false), (results.HasErrors(3), results.HasWarnings(3)));
        }
    }
}
