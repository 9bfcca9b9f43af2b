using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Global.Models.Domain.Interfaces.Msd;

namespace Brametix.Welvator.Models.Domain.Interfaces.Projects {
    /// <summary>
    /// Defines methods that are intended to be exposed by StageTaskDAL instances.
    /// </summary>
    public interface IStageTaskDal : IDal {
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
        /// Persists the activity as given. Unlike the manager overload, no list of changed property
        /// names is passed, so callers cannot narrow what is written.
        /// </summary>
        void UpdateProjectActivity(Activity activity);

        /// <summary>
        /// Persists the deliverable as given. No list of changed property names is passed, unlike
        /// the manager overload that takes propertiesToChange.
        /// </summary>
        void UpdateProjectDeliverable(Deliverable deliverable);
    }
}
