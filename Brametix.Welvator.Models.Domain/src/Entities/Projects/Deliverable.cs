using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Attributes;
using Brametix.Welvator.Models.Domain.Entities.FileStore;
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Welvator.Models.Domain.Entities.Workflows;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    /// <summary>
    /// Entity class for a Deliverable.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Deliverable : StageTask
    {
        #region Construtors

        /// <summary>
        /// Activities and Workflow start non-null, so callers can add activities or read workflow
        /// members on a new deliverable without a null check.
        /// </summary>
        public Deliverable()
        {
            Activities = new List<Activity>();
            Workflow = new Workflow();
        }
        /// <summary>
        /// The finalizer only drops the two references the constructor created and releases no
        /// other resource.
        /// </summary>
        ~Deliverable()
        {
            Activities = null;
            Workflow = null;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the list of Activities for the Deliverable.
        /// </summary>
        [DataMember]
        public List<Activity> Activities { get; set; }

        /// <summary>
        /// Gets or sets the Deliverable phase.
        /// </summary>
        [NotUpdateable]
        [DataMember]
        public int PhaseID { get; set; }

        /// <summary>
        /// Gets or sets a boolean which indicates whether this deliverable represents a web document.
        /// </summary>
        [DataMember]
        public bool IsWebDoc { get; set; }

        /// <summary>
        /// Gets or sets the latest document version.
        /// </summary>
        [DataMember]
        public DocumentVersion DocumentVersion { get; set; }

        /// <summary>
        /// Gets or sets the Deliverable ID linked to an Welvator process management Deliverable.
        /// </summary>
        [NotUpdateable]
        public int PMDeliverableID { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether, for this deliverable, required selection is allowed.
        /// Essentially, this combines 'IncludeSkipDeliverable' and 'EnableNotRequiredSetting' 
        /// from the appropriate core instance.
        /// </summary>
        public bool NotRequiredEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether, for this deliverable, delete old versions is allowed.
        /// Essentially, this mirrors 'ShowDelSettings' from the appropriate core instance.
        /// </summary>
        public bool DelOldVerEnabled { get; set; }

        /// <summary>
        /// Gets or sets the ID of the function associated with deliverable
        /// </summary>
        [Obsolete("Use the Function property instead; the grail get pipe will populate this.")]
        public int FunctionID { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this deliverable workflow requires all it's
        /// activities to be complete before the deliverable can progress through the workflow.
        /// </summary>
        public bool WorkflowRequireActivitiesComplete { get; set; }

        #endregion
        #region Methods

        /// <summary>
        /// Adds a task to a deliveable, specifying the ID of the task.
        /// </summary>
        public void AddActivity(Activity activity)
        {
            // The activity is appended to the list; its ID is carried on the activity itself.
            this.Activities.Add(activity);
        }

        #endregion
    }
}
