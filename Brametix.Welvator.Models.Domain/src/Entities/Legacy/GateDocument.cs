using System;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Entity class for a Gate Document.
    /// </summary>
    [DataContract]
    public class GateDocument : ProjectTask
    {
        #region Constructors


        /// <summary>
        /// No defaults beyond those set by the ProjectTask constructor. TemplateID keeps the ElvabexID
        /// default until assigned.
        /// </summary>
        public GateDocument()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether this gate document can be saved to Welvator.
        /// </summary>
        [DataMember]
        public bool CanSaveToWelvator { get; set; }

        /// <summary>
        /// Gets or the template id associated with the gate document.
        /// </summary>
        [DataMember]
        public ElvabexID TemplateID { get; set; }

        #endregion

        /// <summary>
        /// Refresh is allowed only when the project is open, the caller is the owner, and either
        /// the requested version is the latest or the template ID is valid. isTeamMember and
        /// linkedTask are not consulted. Example: an owner on an open project asking for version 2
        /// while the latest is 3 passes only if TemplateID is valid.
        /// </summary>
        public override bool CanRefreshSmartDocument(int version, bool isOwner, bool isTeamMember, ProjectTask linkedTask)
        {

            // Project and LatestVersion are dereferenced directly. The base constructor creates
            // both, but a null assigned later throws here.
            if (!Project.IsClosed &&
                (version == LatestVersion.Version || TemplateID.IsValid)
                && isOwner)
            {
                return true;
            }

            return false;
        }

    }
}
