using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
  /// <summary>
  /// Represents a particular instance of an activity taken on by a project
  /// </summary>
  public class ActivityTask : DocumentTask
  {
    /// <summary>
    /// Status code that marks an activity as completed; completed activities cannot refresh
    /// metrics.
    /// </summary>
    private const int CompletedStatusCode = 1;

    private DeliverableTask _parent;
    #region Constructors 
    /// <summary>
    /// Creates an Activity Instance with the passed in ID
    /// </summary>
    /// <param name="activityID">Unique ID of the Activity Instance</param>
    public ActivityTask(ElvabexID activityID) : this(activityID, null, null) { }

    /// <summary>
    /// Creates an Activity Instance with the passed in ID
    /// </summary>
    /// <param name="activityID">Unique ID of the Activity Instance</param>
    /// <param name="ownerProject">The Project that owns this Activity</param>
    public ActivityTask(ElvabexID activityID, Project ownerProject) : this(activityID, ownerProject, null) { }
    /// <summary>
    /// Creates an Activity Instance with the passed in ID
    /// </summary>
    /// <param name="activityID">Unique ID of the Activity Instance</param>
    public ActivityTask(ElvabexID activityID, Project ownerProject, DeliverableTask parentDeliverable) : base(activityID, ownerProject)
    {
      // Parent is fixed at construction and may be null when the activity has no deliverable.
      _parent = parentDeliverable;
    }
    #endregion
    #region Public Properties
    /// <summary>
    /// The Deliverable this activity belongs to
    /// </summary>
    public DeliverableTask ParentDeliverable
    {
      get { return _parent; }
    }
    /// <summary>
    /// The activity's description/objective
    /// </summary>
    public string Description
    {
      get;
      set;
    }
    /// <summary>
    /// Whether or not the structured document for this activity contains a save button that can upload to Sigma.
    /// </summary>
    public bool CanSaveToWelvator
    {
      get;
      set;
    }
    /// <summary>
    /// Whether or not the stage this activity belongs to has been locked.
    /// </summary>
    public bool IsStageLocked
    {
      get;
      set;
    }
    /// <summary>
    /// Returns the document's source string. (Ex: Deliverable vs Activity).
    /// </summary>
    public override string DocumentSource
    {
      get
      {
        return "Activity";
      }
    }

    /// <summary>
    /// Determines whether the owner of this task can refresh metric data from offices documents.
    /// Typically, this means that they are not a participant in this task, the project is not closed,
    /// and that the project is not past the stage of this task.
    /// </summary>
    public override bool OwnerCanRefreshMetricsInOffice
    {
      get
      {
        // Project must not be null here, because both constructors allow null and this reads
        // Project directly. The current phase is compared by its integer value, so a project still
        // at or before this task's phase passes.
        if (!Project.IsClosed && !IsStageLocked && IsLatestVersion && (int)Project.CurrentPhase <= (int)PhaseID &&
          StatusCode.ID != CompletedStatusCode)
        {
          return true;
        }
        return false;
      }
    }
    /// <summary>
    /// The WorkflowID (If this task is part of a workflow)
    /// </summary>
    public int WorkflowID
    {
      get;
      set;
    }
    /// <summary>
    /// Whether or not this task has a workflow assiacited with it.
    /// </summary>
    public bool HasWorkflow
    {
      // Zero or a negative value means the task has no workflow.
      get { return WorkflowID > 0; }
    }

    #endregion
  }
}
