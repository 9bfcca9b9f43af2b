using System.Runtime.Serialization;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Contains the data items for a node on the Link via Mind Map.    
    /// </summary>
    [DataContract]
    public class ProjectNodeData
    {
        /// <summary>
        /// CSS class name to use in display of this project.
        /// </summary>
        [DataMember]
        public string ClassName { get; set; }

        /// <summary>
        /// True if the project is currently closed in UI.
        /// </summary>
        [DataMember]
        public bool Closed { get; set; }

        /// <summary>
        /// A comma delimited list of icon names, which will be displayed in the opened UI.
        /// </summary>
        /// <remarks>
        /// Project icons are determined by the state of key metrics and other indicators on the project.
        /// </remarks>
        [DataMember]
        public string IconSet { get; set; }

        /// <summary>
        /// True if the project is considered in trouble.
        /// </summary>
        [DataMember]
        public bool InTrouble { get; set; }

        /// <summary>
        /// True if the project in the center of the display.
        /// </summary>
        [DataMember]
        public bool IsCenterProject { get; set; }

        /// <summary>
        /// Unique ElvabexID for this project.
        /// </summary>
        [DataMember]
        public ElvabexID ProjectID { get; set; }

        /// <summary>
        /// The name of the project to display in the UI.
        /// </summary>
        [DataMember]
        public string ProjectName { get; set; }
    }
}
