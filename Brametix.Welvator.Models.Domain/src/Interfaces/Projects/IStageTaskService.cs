using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Global.Models.Domain.Interfaces.Msd;

namespace Brametix.Welvator.Models.Domain.Interfaces.Projects {
    /// <summary>
    /// Defines methods that are intended to be exposed by StageTaskService instances.
    /// </summary>
    public interface IStageTaskService : IMsd {
        /// <summary>
        /// Get relevant data that is related to the requestor user for a list of deliverableIds.
        /// </summary>
        /// <param name="deliverableIds">Deliverable ids whose requestor data are needed.</param>
        /// <returns>A list of deliverables with all the requestor user related data.</returns>
        IEnumerable<Deliverable> GetDeliverables(IEnumerable<int> deliverableIds);

        /// <summary>
        /// Get relevant data that is related to the requestor user for a list of activityIds.
        /// </summary>
        /// <param name="activityIds">Activity ids whose requestor data are needed.</param>
        /// <returns>A list of activities with all the requestor user related data.</returns>
        IEnumerable<Activity> GetActivities(IEnumerable<int> activityIds);

        /// <summary>
        /// Service-level update of a single activity. Unlike
        /// IStageTaskManager.UpdateProjectActivity, callers pass no list of changed property names,
        /// so nothing here narrows which properties are treated as changed.
        /// </summary>
        void UpdateProjectActivity(Activity activity);

        /// <summary>
        /// Service-level update of a single deliverable. It takes no propertiesToChange list, so it
        /// cannot express a partial change the way the manager overload does.
        /// </summary>
        void UpdateProjectDeliverable(Deliverable deliverable);

    }
}
