/*
 * Declares data access for related documents: adding one, listing those attached to an activity or
 * a deliverable, and listing the project's documents that are still available to associate with
 * it.
 */
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Documents;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Interfaces.Documents
{
    public interface IRelatedDocumentsMSD : IMsd, IDal
    {
        void AddRelatedDocument(RelatedDocument relatedDocument);
        List<RelatedDocument> GetProjectRelatedDocumentsAvailableForAssociationToActivity(ElvabexID activityID);
        List<RelatedDocument> GetProjectRelatedDocumentsAvailableForAssociationToDeliverable(ElvabexID deliverableID);
        List<RelatedDocument> GetRelatedDocumentsForActivity(ElvabexID activityID);
        List<RelatedDocument> GetRelatedDocumentsForDeliverable(ElvabexID deliverableID);
    }
}
