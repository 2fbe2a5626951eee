/*
 * Tests for document repository queries on documents, document types, attachments and regions in a
 * LocalMemoryStore, including how each treats deleted and missing entries.
 */
using System.Collections.Generic;
using Ted.Model.Enums;
using Welnevel.Model.Core.Stores.LocalMemory;
using Welnevel.Ted.Model.Entities;
using Welnevel.Ted.Model.Repositories;
using Xunit;

namespace Welnevel.Ted.Model.Tests.Repositories
{
    public class DocumentRepositoryTests
    {
        private readonly LocalMemoryStore<DocDocument> _store = new LocalMemoryStore<DocDocument>();

        /// <summary>
        /// GetById returns the document with its attachments and hides a deleted document unless
        /// true is passed. GetByExternId matches on source and external id and also finds the
        /// deleted document; 57 matches nothing and gives null. All three lookups use the enum's
        /// default value as the source.
        /// </summary>
        [Fact]
        public void DocDocument_GetById_HasAttachments_AndGetByExternId_FindsDeletedOnes()
        {
            var documents = _store.GetRepository<DocDocument>();
            var attachment = new DocAttachment { FileName = "plan.pdf" };
            var document = new DocDocument { Description = "Plan", ExtId = 55, Attachments = new List<DocAttachment> { attachment } };
            var deleted = new DocDocument { Description = "Old", ExtId = 56 };
            documents.Create(document);
            documents.Create(deleted);
            documents.Delete(deleted);

            Assert.Equal(new[] { attachment }, documents.GetById(document.Id).Attachments);
            Assert.Null(documents.GetById(deleted.Id));
            Assert.Same(deleted, documents.GetById(deleted.Id, true));
            Assert.Same(document, documents.GetByExternId(default(DocExternalSourceEnum), 55));
            Assert.Same(deleted, documents.GetByExternId(default(DocExternalSourceEnum), 56));
            Assert.Null(documents.GetByExternId(default(DocExternalSourceEnum), 57));
        }

        /// <summary>
        /// With no types created, GetDspsType gives null. Once created, the two types are found by
        /// the names DSPS and TEPAOS.
        /// </summary>
        [Fact]
        public void DocDocumentType_DspsAndTepaosTypes_AreFoundByName()
        {
            var types = _store.GetRepository<DocDocumentType>();
            Assert.Null(types.GetDspsType());

            var dsps = new DocDocumentType { Name = "DSPS" };
            var tepaos = new DocDocumentType { Name = "TEPAOS" };
            types.Create(dsps);
            types.Create(tepaos);

            Assert.Same(dsps, types.GetDspsType());
            Assert.Same(tepaos, types.GetTepaosType());
        }

        /// <summary>
        /// The attachment comes back with its data bytes, and an id one past the created one gives
        /// null.
        /// </summary>
        [Fact]
        public void DocAttachment_GetByIdWithData()
        {
            var attachments = _store.GetRepository<DocAttachment>();
            var attachment = new DocAttachment { FileName = "plan.pdf", Data = new DocAttachmentData { FileData = new byte[] { 1, 2 } } };
            attachments.Create(attachment);

            Assert.Equal(new byte[] { 1, 2 }, attachments.GetByIdWithData(attachment.Id).Data.FileData);
            Assert.Null(attachments.GetByIdWithData(attachment.Id + 1));
        }

        /// <summary>
        /// Delete works from a new object carrying only the Id, or from the id alone. Afterwards
        /// both regions are missing even from All(true), unlike the deleted entries returned with
        /// true elsewhere. The kept region still has its data.
        /// </summary>
        [Fact]
        public void DocRegion_DeleteByEntityOrId_RemovesIt()
        {
            var regions = _store.GetRepository<DocRegion>();
            var byEntity = new DocRegion { Name = "A", Data = new DocRegionData() };
            var byId = new DocRegion { Name = "B", Data = new DocRegionData() };
            var kept = new DocRegion { Name = "C", Data = new DocRegionData() };
            regions.Create(byEntity);
            regions.Create(byId);
            regions.Create(kept);

            regions.Delete(new DocRegion { Id = byEntity.Id });
            regions.Delete(byId.Id);

            Assert.Null(regions.GetByIdWithData(byEntity.Id));
            Assert.Null(regions.GetByIdWithData(byId.Id));
            Assert.Same(kept.Data, regions.GetByIdWithData(kept.Id).Data);
            Assert.Equal(new[] { kept }, regions.All(true));
        }
    }
}
