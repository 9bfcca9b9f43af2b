/*
 * Carries per-deliverable counts keyed by string, together with the deliverable's ElvabexID, as a
 * WCF data contract. The contract sets an explicit XML namespace, so both members serialize under
 * it rather than under the default one derived from the CLR namespace.
 */
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities;
using System.Runtime.Serialization;
using Brametix.Global.Utilities.IDs;
using System.ServiceModel;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    [DataContract(Namespace = "http://brametix.example/Elvabex/Services/")]
    public class DeliverableItemInformation
    {
        private IDictionary<string, int> deliverableItemCounts;
        private ElvabexID deliverableID;

        [DataMember]
        public IDictionary<string, int> DeliverableItemCounts
        {
            get { return this.deliverableItemCounts; }
            set { this.deliverableItemCounts = value; }
        }

        [DataMember]
        public ElvabexID DeliverableID
        {
            get { return this.deliverableID; }
            set { this.deliverableID = value; }
        }

    }
}
