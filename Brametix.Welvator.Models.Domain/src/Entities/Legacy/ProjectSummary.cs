using System.Runtime.Serialization;
using Brametix.Global.Utilities.IDs;

using Brametix.Welvator.Models.Domain.Entities.Classes;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Welvator.Models.Domain.Entities.Projects;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Describes a project summary.
    /// </summary>
    [DataContract]
    public class ProjectSummary
    {
        #region Constructors

        /// <summary>
        /// Constructs an instance of ProjectSummary.
        /// </summary>
        public ProjectSummary()
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets / sets the project class id.
        /// </summary>
        [DataMember]
        public ElvabexID ClassID { get; set; }

        /// <summary>
        /// Gets / sets the project class name.
        /// </summary>
        [DataMember]
        public string ClassName { get; set; }

        /// <summary>
        /// Gets / sets the current phase.
        /// </summary>
        [DataMember]
        public ElvabexID CurrentPhase { get; set; }

        /// <summary>
        /// Gets / sets the description.
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Gets / sets the project code
        /// </summary>
        [DataMember]
        public string ProjectCode { get; set; }

        /// <summary>
        /// Gets / sets the project id.
        /// </summary>
        [DataMember]
        public ElvabexID ID { get; set; }

        /// <summary>
        /// Gets / sets the is closed flag.
        /// </summary>
        [DataMember]
        public bool IsClosed { get; set; }

        /// <summary>
        /// Gets / sets whether or not the project is in trouble.
        /// </summary>
        [DataMember]
        public bool IsInTrouble { get; set; }

        /// <summary>
        /// Gets / sets the name.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets / sets the hidden tabs.
        /// </summary>
        [DataMember]
        public string HiddenTabs { get; set; }

        /// <summary>
        /// Gets / sets the icon set.
        /// </summary>
        [DataMember]
        public string IconSet { get; set; }

        /// <summary>
        /// Gets / sets the initial tab.
        /// </summary>
        [DataMember]
        public string InitialTab { get; set; }

        /// <summary>
        /// Gets / sets the project process model item identification number.
        /// </summary>
        [DataMember]
        public ElvabexID ProcessModelID { get; set; }

        /// <summary>
        /// Gets / sets the project process type. 
        /// </summary>
        [DataMember]
        public ProcessType ProcessType { get; set; }

        /// <summary>
        /// Gets / sets the requestor can manage flag.
        /// </summary>
        [DataMember]
        public bool RequestorHasCanManage { get; set; }

        /// <summary>
        /// Gets / sets the requestor is project owner flag.
        /// </summary>
        [DataMember]
        public bool RequestorIsProjectOwner { get; set; }

        /// <summary>
        /// Gets / sets the requestor is team member flag.
        /// </summary>
        [DataMember]
        public bool RequestorIsTeamMember { get; set; }

        /// <summary>
        /// Gets / sets the team leader.
        /// </summary>
        [DataMember]
        public User TeamLeader { get; set; }

        /// <summary>
        /// Gets / sets the is portfolio flag.
        /// </summary>
        [DataMember]
        public bool IsPortfolio { get; set; }
        #endregion
    }
}
