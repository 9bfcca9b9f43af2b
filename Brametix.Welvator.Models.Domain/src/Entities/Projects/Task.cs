using System;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Attributes;
using Brametix.Welvator.Models.Domain.Entities.Users;
namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    /// <summary>
    /// A project task, keyed by project, phase and row.
    /// </summary>
    [Serializable]
    public class Task : EntityBase
    {
        #region Public Constructors

        public Task()
        {
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Identifying fields are marked NotUpdateable so an update only writes the editable ones.
        /// </summary>
        [NotUpdateable]
        public int TaskID { get; set; }

        [NotUpdateable]
        public int ProjectID { get; set; }

        [NotUpdateable]
        public int PhaseID { get; set; }

        [NotUpdateable]
        public int DeliverableID { get; set; }

        [NotUpdateable]
        public int ActivityID { get; set; }

        [NotUpdateable]
        public int RowID { get; set; }   //Both DeliverableID and ActivityID are stored in this field

        /// <summary>
        /// For user editable tasks, this is the name of the task as entered by the user.
        /// For standard tasks, use the SystemName to get the resource key and look up the name in Content.xml
        /// This fiele is only used by user editable tasks.
        /// </summary>
        public string Name { get; set; }

        [NotUpdateable]
        public Guid SystemName { get; set; }

        public string Notes { get; set; }

        /// <summary>
        /// The only DataMember here; the class has no DataContract attribute.
        /// </summary>
        [DataMember]
        public User Owner { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? PlanDate { get; set; }

        public DateTime? DueDate { get; set; }

        //Task Status
        public int StatusCode { get; set; }

        public string StatusNote { get; set; }

        //Task last updated
        public int UpdatedBy { get; set; }

        public DateTime? UpdatedDate { get; set; }

        //Indicates if the task has been updated, this will affect the display when using in mobile app
        public bool TaskUpdated { get; set; }

        public string StatusResourceKey { get; set; }

        #endregion Public Properties
    }
}
