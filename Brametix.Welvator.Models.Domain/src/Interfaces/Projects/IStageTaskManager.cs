using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.FileStore;
using Brametix.Welvator.Models.Domain.Entities.ProcessModels;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Welvator.Models.Domain.Entities.Templates;
using Brametix.Welvator.Models.Domain.Entities.Workflows;
using Brametix.Global.Models.Domain.Interfaces.Msd;

namespace Brametix.Welvator.Models.Domain.Interfaces.Projects {
    /// <summary>
    /// Defines methods that are intended to be exposed by StageTaskManager instances.
    /// </summary>
    public interface IStageTaskManager : IMsd {
        /// <summary>
        /// Get a deliverable.
        /// </summary>
        /// <param name="deliverableId">The id of the deliverable.</param>
        /// <returns>A deliverable.</returns>
        Deliverable GetDeliverable(int deliverableId);

        /// <summary>
        /// Get relevant data from a list of deliverables.
        /// </summary>
        /// <param name="deliverableIds">List of deliverable ids whose derived data is needed.</param>
        /// <returns>A list of deliverables with all the derived data.</returns>
        IEnumerable<Deliverable> GetDeliverables(IEnumerable<int> deliverableIds);

        /// <summary>
        /// Get an activity.
        /// </summary>
        /// <param name="activityId">The id of the activity.</param>
        /// <returns>An activity.</returns>
        Activity GetActivity(int activityId);

        /// <summary>
        /// Get relevant data from a list of activities.
        /// </summary>
        /// <param name="activityIds">Activity ids whose derived data is needed.</param>
        /// <returns>A list of activities with all the derived data.</returns>
        IEnumerable<Activity> GetActivities(IEnumerable<int> activityIds);

        /// <summary>
        /// Update an activity record, including any properties that have been changed.
        /// </summary>
        /// <param name="activity">The activity to update.</param>
        /// <param name="propertiesToChange">Names of properities that have been changed from their previous values.</param>
        void UpdateProjectActivity(Activity activity, List<string> propertiesToChange);

        /// <summary>
        /// Update an deliverable, including any properties that have been changed.
        /// </summary>
        /// <param name="deliverable">The deliverable to update.</param>
        /// <param name="propertiesToChange">Names of properities that have been changed from their previous values.</param>
        void UpdateProjectDeliverable(Deliverable deliverable, List<string> propertiesToChange);

        /// <summary>
        /// Update a list of deliverable records, including any properties that have been changed.
        /// </summary>
        /// <param name="deliverables">The deliverables to update.</param>
        /// <param name="propertiesToChange">Names of properties that have been changed from their previous values.</param>
        /// <remarks>This is a convenience method, which exists for usages of this method where all deliverables havce the same specification of what has changed.</remarks>
        void UpdateProjectDeliverables(IEnumerable<Deliverable> deliverables, List<string> propertiesToChange);

        /// <summary>
        /// Update a list of activity records, including any properties that have been changed.
        /// </summary>
        /// <param name="activities">The activities to update.</param>
        /// <param name="propertiesToChange">Names of properties that have been changed from their previous values.</param>
        /// <remarks>This is a convenience method, which exists for usages of this method where all activities havce the same specification of what has changed.</remarks>
        void UpdateProjectActivities(IEnumerable<Activity> activities, List<string> propertiesToChange);

        /// <summary>
        /// Calculates and sets the requestor user rights for the provided deliverable.
        /// </summary>
        /// <param name="deliverable">The deliverable to calculate requestor user rights.</param>
        /// <param name="project">The project that holds the deliverable.</param>
        /// <param name="pmDeliverable">The pmDeliverable of the deliverable.</param>
        /// <param name="deliverableTemplate">The template of the deliverable.</param>
        /// <param name="myActionsRunning">[Optional] Is the list of workflowActions to take against the deliverable that are currently in-progress for the requestor user.</param>
        void GetDeliverableRequestorRights(Deliverable deliverable, Project project, PMDeliverable pmDeliverable, Template deliverableTemplate, List<WorkflowAction> myActionsRunning = null);

        /// <summary>
        /// Calculates and sets the requestor user rights for the provided activity.
        /// </summary>
        /// <param name="activity">The activity to calculate requestor user rights.</param>
        /// <param name="parentDeliverable">The parent deliverable of the activity.</param>
        /// <param name="project">The project that holds the activity.</param>
        /// <param name="pmActivity">The pmActivity of the activity.</param>
        /// <param name="parentPMDeliverable">The pmDeliverable of the pmActivity.</param>
        /// <param name="activityTemplate">The template of the activity.</param>
        /// <param name="activityVersions">The list of versions of the activity.</param>
        /// <param name="myActionsRunning">[Optional] Is the list of workflowActions to take against the deliverable that are currently in-progress for the requestor user.</param>
        void GetActivityRequestorRights(Activity activity, Deliverable parentDeliverable, Project project, PMActivity pmActivity, PMDeliverable parentPMDeliverable, Template activityTemplate, IEnumerable<DocumentVersion> activityVersions, List<WorkflowAction> myActionsRunning = null);

        /// <summary>
        /// Calculates and sets the requestor user rights for the provided list of deliverables. Each deliverable has a corresponding project, and pmDeliverable that is
        /// derived from corresponding dictionaries.
        /// </summary>
        /// <param name="deliverables">The list of deliverables to set requestor user rights.</param>
        /// <param name="deliverableProjects">The dictionary of projects that are related to the deliverables whose key is deliverableId.</param>
        /// <param name="pmDeliverables">The dictionary of pmDeliverables that are related to the deliverables whose key is pmDeliverableId.</param>
        void SetDeliverablesRequestorRights(IEnumerable<Deliverable> deliverables, IDictionary<int, Project> deliverableProjects, IDictionary<int, PMDeliverable> pmDeliverables);

        /// <summary>
        /// Calculates and sets the requestor user rights for the provided list of activities. Each activitiy has a corresponding project, parentDeliverable, and pmActivity that
        /// is derived from corresponding dictionaries.
        /// </summary>
        /// <param name="activities">The list of activities to set requestor user rights.</param>
        /// <param name="parentDeliverables">The dictionary of parentDeliverables of the activities whose key is activityId.</param>
        /// <param name="activityProjects">The dictionary of projects that are related to the activities whose key is activityId.</param>
        /// <param name="pmActivities">The dictionary of pmActivities that are related to the activities whose key is pmActivityId.</param>
        void SetActivitiesRequestorRights(IEnumerable<Activity> activities, IDictionary<int, Deliverable> parentDeliverables, IDictionary<int, Project> activityProjects, IDictionary<int, PMActivity> pmActivities);
    }
}
