namespace Brametix.Welvator.Models.Domain.Interfaces.Planning
{
  using System;
  using System.Collections.Generic;
  using Brametix.Welvator.Models.Domain.Entities.Planning;
  using Brametix.Global.Models.Domain.Interfaces.Msd;

  /// <summary>
  /// Defines the contract for interacting with the Welvator Planning 
  /// Managed Service.
  /// </summary>
  public interface IPlanningService : IMsd
  {
    /// <summary>
    /// Gets a value indicating whether or not the Planning feature is 
    /// enabled.
    /// </summary>
    /// <value><c>true</c> if the planning feature is enabled;
    /// <c>false</c> if the planning feature is not enabled.</value>
    bool IsFeatureEnabled { get; }

    /// <summary>
    /// Gets the collection of available views.
    /// </summary>
    /// <param name="viewIds">Optional view IDs to filter the result by.</param>
    /// <returns>List of available <see cref="IView"/>.</returns>
    IEnumerable<IView> GetViews(IEnumerable<int> viewIds);

    /// <summary>
    /// Gets the collection of available view IDs.
    /// </summary>
    /// <returns>List of available view IDs.</returns>
    IEnumerable<int> GetViewIds();

    /// <summary>
    /// Gets the view notes for the specified views.
    /// </summary>
    /// <param name="viewIds">Optional view IDs to filter the result by.</param>
    /// <returns>List of available <see cref="ViewNote"/>.</returns>
    IEnumerable<ViewNote> GetViewNotes(IEnumerable<int> viewIds);

    /// <summary>
    /// Deletes the specified view notes specified by their IDs.
    /// </summary>
    /// <param name="noteIDs">IDs of the view notes to be deleted.</param>
    void DeleteViewNotes(IEnumerable<int> noteIDs);

    /// <summary>
    /// Adds a view note to the database.
    /// </summary>
    /// <param name="viewNote">The view note to be added to the database.</param>
    void AddViewNote(ViewNote viewNote);

    /// <summary>
    /// Updates the specified view note.
    /// </summary>
    /// <param name="viewNote">The view note to be updated.</param>
    void UpdateViewNote(ViewNote viewNote);

    /// <summary>
    /// Updates the planning node.
    /// </summary>
    /// <param name="completeNode">An existing <see cref="PlanningNode"/>
    /// instance that this service is now responsible for updating.</param>
    /// <param name="partialNode">A <see cref="PlanningNode"/> instance with
    /// a subset of the data populated and is used as the valid state to
    /// sync the <paramref name="completeNode"/>.</param>
    /// <param name="updatedProperties">Name of the updated properties.</param>
    [Obsolete]
    void UpdatePlanningNode(
      PlanningNode completeNode,
      PlanningNode partialNode,
      IEnumerable<string> updatedProperties);

    /// <summary>
    /// Deletes the view.
    /// </summary>
    /// <param name="id">The view ID.</param>
    void DeleteView(int id);

    /// <summary>
    /// Return the default view associated with the user id.
    /// </summary>
    /// <param name="UserId">The user id.</param>
    /// <returns>The View associated with the UserId.</returns>
    ViewDetails GetDefaultView(int UserId);

    /// <summary>
    /// Gets the default gantt view and any custom gantt views details for
    /// the current user.
    /// </summary>
    /// <returns>Collection containing the View Id as a key, and a key/value pair of the
    /// Max Id and View Name.</returns>
    [Obsolete]
    Dictionary<int, KeyValuePair<int, string>> GetUserViews();

    /// <summary>
    /// Gets a collection of Time Period Types.
    /// </summary>
    /// <returns>Collection containing the Time Period Type Id and 
    /// Time Period Type name.</returns>
    [Obsolete]
    Dictionary<int, string> GetDomainTimePeriodTypes();

    /// <summary>
    /// Gets the saved gantt view by the view Id.
    /// </summary> 
    /// <param name="viewId">The View Id to retrieve the settings for.</param>
    /// <returns>View Details containing the timeperiod, timeperiod value, and
    /// the time period value type (month, day or year).</returns>
    [Obsolete]
    OldGanttView GetSavedGanttView(int viewId);

    /// <summary>
    /// Gets the metric IDs associated with the given Metric Type.
    /// </summary>
    /// <param name="typeMetric">Type of metric for which the metriIds will be returned.</param>
    /// <returns>Collection of PlanningNodeMetrics IDs for the given Metric Type.</returns>
    [Obsolete]
    IEnumerable<PlanningNodeMetric> GetMetricsForProjectMetric(PlanningProjectMetric typeMetric);

    /// <summary>
    /// Saves the grid view under a different name.
    /// </summary>
    /// <param name="namedGridView">Grid VIew object to save to the database.</param>
    /// <returns>Grid View Id.</returns>
    int SaveGridViewAs(NamedGridView namedGridView);

    /// <summary>
    /// Saves the grid view.
    /// </summary>
    /// <param name="namedGridView">Grid View object to save to the database.</param>
    void SaveGridView(NamedGridView namedGridView);

    /// <summary>
    /// Saves the gantt view under a different name.
    /// </summary>
    /// <param name="ganttView">The ganttview object to save to the database.</param>
    /// <returns>The Gantt View Id.</returns>
    int SaveGanttViewAs(OldGanttView ganttView);

    /// <summary>
    /// Saves the gantt view.
    /// </summary>
    /// <param name="ganttView">The ganttview object to save to the database.</param>
    void SaveGanttView(OldGanttView ganttView);

    /// <summary>
    /// Gets the saved grid table for the specified view.
    /// </summary>
    /// <param name="ViewId">The id for the view for which to retrieve the saved grid.</param>
    /// <returns>Representation of a saved grid table.</returns>
    [Obsolete]
    GridGet GetSavedGridTable(int ViewId);

    /// <summary>
    /// Updates the process model metric.
    /// </summary>
    /// <param name="metric">The metric to be updated.</param>
    [Obsolete]
    void UpdateProcessModelMetric(PlanningTypeObject metric);

    /// <summary>
    /// Returns the image as a base 64 string from the database if no projectID
    /// is found then an empty string is returned instead.
    /// </summary>
    /// <param name="projectId">the projectID of the thumbnail image</param>
    /// <returns>
    /// The thumbnail as a base 64 image string if no projectID
    /// is found then an empty string is returned.
    /// </returns>
    [Obsolete]
    string GetFullImageFromThumbnail(int projectId);

    /// <summary>
    /// Removes the thumbnail associated with a project.
    /// </summary>
    /// <param name="projectId">The project to remove the thumbnail image for.
    /// </param>
    [Obsolete]
    void RemoveProjectThumbnail(int projectId);
  }
}
