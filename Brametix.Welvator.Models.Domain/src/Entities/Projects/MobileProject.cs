/*
 * Mobile-service data contracts for projects. MobileProject is the detailed project view: it holds
 * a lineup of nodes, metrics, images and Phase-prefixed lists of deliverables, gate documents and
 * gate keepers. MobileProjectSearchResult is the slim form used for search results, with a single
 * thumbnail image. MobileProjectEvent stands apart and points back to its project only through
 * ProjectID. These types carry data only; dates travel as strings and identifiers as ints, and
 * each type is serialized under a short contract name in the mobile namespace.
 */
using Brametix.Welvator.Models.Domain.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    #region MobileProject object

    [Serializable]
    [DataContract(Name = "Project", Namespace = "http://brametix.com/services/mobile")]
    public class MobileProject : EntityBase
    {
        /// <summary>
        /// Each collection starts as an empty array, so a project built in code serializes empty
        /// lists instead of nulls. Readers should still allow null after deserialization, because
        /// DataContractSerializer does not run this constructor.
        /// </summary>
        public MobileProject()
        {
            Lineup = new MobileProjectLineupNode[] { };
            Metrics = new MobileProjectMetric[] { };
            Images = new MobileProjectImage[] { };
            PhaseDeliverables = new MobileProjectDeliverable[] { };
            PhaseGateDocuments = new MobileProjectGateDocument[] { };
            PhaseGateKeepers = new MobileProjectGateKeeper[] { };
        }

        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// The PageKeys of the current phase.
        /// </summary>
        [DataMember]
        public int CurrentPhase { get; set; }

        [DataMember]
        public string LastStatusReport { get; set; }

        /// <summary>
        /// The date is a string, not a DateTime, so this type fixes no format or time zone; clients
        /// parse whatever the producer wrote.
        /// </summary>
        [DataMember]
        public string LastStatusReportDate { get; set; }

        [DataMember]
        public bool IsOpen { get; set; }

        [DataMember]
        public bool InTrouble { get; set; }

        [DataMember]
        public string TeamLeaderName { get; set; }

        [DataMember]
        public int TeamLeaderID { get; set; }

        [DataMember]
        public string TeamLeaderEMail { get; set; }

        [DataMember]
        public int ProcessModelID { get; set; }

        /// <summary>
        /// The collections are declared as IEnumerable, so any sequence can be assigned, including
        /// the arrays set in the constructor; assigning null sends the member as null.
        /// </summary>
        [DataMember]
        public IEnumerable<MobileProjectLineupNode> Lineup { get; set; }

        [DataMember]
        public IEnumerable<MobileProjectMetric> Metrics { get; set; }

        [DataMember]
        public IEnumerable<MobileProjectImage> Images { get; set; }

        [DataMember]
        public IEnumerable<MobileProjectDeliverable> PhaseDeliverables { get; set; }

        [DataMember]
        public IEnumerable<MobileProjectGateDocument> PhaseGateDocuments { get; set; }

        [DataMember]
        public IEnumerable<MobileProjectGateKeeper> PhaseGateKeepers { get; set; }

        [DataMember]
        public int Timestamp { get; set; }

        /// <summary>
        /// A combination of flags for user permissions.
        /// </summary>
        [DataMember]
        public int Permissions { get; set; }

        /// <summary>
        /// The project-level Currency is separate from the Currency carried by each
        /// MobileProjectMetric; neither is checked against the other here.
        /// </summary>
        [DataMember]
        public string Currency { get; set; }
    }

    #endregion

    #region MobileProjectDeliverable object

    /// <summary>
    /// Summary description for MobileProjectDeliverable
    /// </summary>
    [Serializable]
    [DataContract(Name = "Deliverable", Namespace = "http://brametix.com/services/mobile")]
    public class MobileProjectDeliverable : EntityBase
    {
        /// <summary>
        /// The ID and the PMDeliverableID are separate ints, the same pairing the domain
        /// Deliverable keeps. This class has no constructor, so its strings stay null until they
        /// are set.
        /// </summary>
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public int PMDeliverableID { get; set; }

        [DataMember]
        public int Phase { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string OwnerName { get; set; }

        [DataMember]
        public int OwnerID { get; set; }

        [DataMember]
        public string OwnerFunction { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public string StatusNotes { get; set; }

        [DataMember]
        public bool InTrouble { get; set; }

        /// <summary>
        /// Deadline is text rather than a date, so ordering or comparing deadlines needs parsing by
        /// the consumer.
        /// </summary>
        [DataMember]
        public string Deadline { get; set; }

        /// <summary>
        /// SourceType is a bare int with no enum in this contract, so its values must be kept in
        /// step by the producer and the mobile client.
        /// </summary>
        [DataMember]
        public int SourceType { get; set; }

        [DataMember]
        public int Version { get; set; }

        [DataMember]
        public bool Published { get; set; }

        [DataMember]
        public int Timestamp { get; set; }

        [DataMember]
        public int Length { get; set; }

        [DataMember]
        public string Url { get; set; }
    }

    #endregion

    #region MobileProjectEvent object

    /// <summary>
    /// Event summary shown on Project Details screen
    /// </summary>
    [Serializable]
    [DataContract(Name = "Event", Namespace = "http://brametix.com/services/mobile")]
    public class MobileProjectEvent : EntityBase
    {
        /// <summary>
        /// EventType is an int code, while Event and Description carry the text; CreatorName and
        /// CreatorID identify the same person in two forms.
        /// </summary>
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public int ProjectID { get; set; }

        [DataMember]
        public string Date { get; set; }

        [DataMember]
        public int EventType { get; set; }

        [DataMember]
        public string Event { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string CreatorName { get; set; }

        [DataMember]
        public int CreatorID { get; set; }
    }

    #endregion

    #region MobileProjectImage object

    /// <summary>
    /// Image information for a project on the Project details screen
    /// </summary>
    [Serializable]
    [DataContract(Name = "Image", Namespace = "http://brametix.com/services/mobile")]
    public class MobileProjectImage : EntityBase
    {
        /// <summary>
        /// Images of this shape appear both in MobileProject.Images and as
        /// MobileProjectSearchResult.Thumbnail. SystemName is kept apart from Name.
        /// </summary>
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool Published { get; set; }

        [DataMember]
        public string SystemName { get; set; }

        [DataMember]
        public int Timestamp { get; set; }

        [DataMember]
        public int Length { get; set; }
    }

    #endregion

    #region MobileProjectLineupNode object

    /// <summary>
    /// Instance of a Phase, Gate, or Decision
    /// </summary>
    [Serializable]
    [DataContract(Name = "LineupNode", Namespace = "http://brametix.com/services/mobile")]
    public class MobileProjectLineupNode : EntityBase
    {
        /// <summary>
        /// Unlike the process-model lineup node, which shares the "LineupNode" contract name, this
        /// node adds Date, Decision, ProposedDecision, Icon and Notes and has no child collections.
        /// </summary>
        [DataMember]
        public int Phase { get; set; }

        [DataMember]
        public int Type { get; set; }

        [DataMember]
        public string Date { get; set; }

        /// <summary>
        /// Decision and ProposedDecision are bare ints with no enum attached, so 0 can mean either
        /// a real code or a value that was never set.
        /// </summary>
        [DataMember]
        public int Decision { get; set; }

        [DataMember]
        public string Icon { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Notes { get; set; }

        [DataMember]
        public int ProposedDecision { get; set; }
    }

    #endregion

    #region MobileProjectMetric object

    /// <summary>
    /// A value associated with a Phase or Gate
    /// </summary>
    [Serializable]
    [DataContract(Name = "Metric", Namespace = "http://brametix.com/services/mobile")]
    public class MobileProjectMetric : EntityBase
    {
        [DataMember]
        public int ID { get; set; }

        /// <summary>
        /// Value is a string, so numeric metrics arrive unparsed and paired with their own
        /// Currency.
        /// </summary>
        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public string Currency { get; set; }

        [DataMember]
        public int PageKeys { get; set; }

        [DataMember]
        public bool Required { get; set; }
    }

    #endregion

    #region MobileProjectSearchResult object

    [Serializable]
    [DataContract(Name = "Project", Namespace = "http://brametix.com/services/mobile")]
    public class MobileProjectSearchResult : EntityBase
    {
        /// <summary>
        /// This type shares the "Project" contract name with MobileProject but carries only a
        /// summary. It has no constructor, so Thumbnail is null unless it is assigned.
        /// </summary>
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public bool IsOpen { get; set; }

        [DataMember]
        public MobileProjectImage Thumbnail { get; set; }

        [DataMember]
        public string IconSet { get; set; }
    }

    #endregion
}
