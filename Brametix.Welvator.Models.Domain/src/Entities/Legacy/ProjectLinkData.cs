using System;
using System.Runtime.Serialization;
using System.Drawing;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Data items for a project link.    
    /// </summary>
    [Serializable]
    [DataContract]
    public class ProjectLinkData
    {
        /// <summary>
        /// ID of the project this link is coming from.
        /// </summary>
        [DataMember]
        public ElvabexID LeftProjectID { get; set; }

        /// <summary>
        /// The color of the line used to draw this link in the UI.
        /// </summary>
        [DataMember]
        public Color LineColor { get; set; }

        /// <summary>
        /// The CSS-style term for the visual display of the display of the line used to draw this link in the UI.
        /// </summary>
        [DataMember]
        public LinkLineStyle LineStyle { get; set; }
        
        /// <summary>
        /// The CSS-style term for the visual display of the ends of the line used to draw this link in the UI.
        /// </summary>
        [DataMember]
        public LinkLineHeads LineHeads { get; set; }

        /// <summary>
        /// Name of the link to display in the UI.
        /// </summary>
        [DataMember]
        public string LinkName { get; set; }

        /// <summary>
        /// Further interior ordering info to the ordering by name display code.
        /// </summary>
        [DataMember]
        public int Order { get; set; }

        /// <summary>
        /// Unique ElvabexID for this project link.
        /// </summary>
        [DataMember]
        public ElvabexID ProjectLinkID { get; set; }

        /// <summary>
        /// ID of the project this link is going to.
        /// </summary>
        [DataMember]
        public ElvabexID RightProjectID { get; set; }
    }
}
