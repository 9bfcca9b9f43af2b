using System;

using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
  /// <summary>
  /// Represents the common properties of Tasks (activities and deliverables)
  /// </summary>
  public abstract class Task : EntityBase
  {
    #region Private Fields

    private readonly ElvabexID _id;
    private readonly Project _project;
    private string _systemName;
    private string _name;
    private DateTime? _startDate;
    private DateTime? _finishDate;
    private DateTime? _deadline;
    private User _owner;
    private ElvabexID _statusCode;
    private string _statusName;
    private string _statusNote;

    #endregion

    /// <summary>
    /// Represents the common properties of Tasks (activities and deliverables) in Sigma
    /// </summary>
    /// <param name="taskID">Unique ID of the task</param>
    public Task(ElvabexID taskID) : this(taskID, null) { }

    /// <summary>
    /// Represents the common properties of Tasks (activities and deliverables) in Sigma
    /// </summary>
    /// <param name="taskID">Unique ID of the task</param>
    /// <param name="ownerProject">The Project that owns this Task</param>
    public Task(ElvabexID taskID, Project ownerProject)
    {
      _id = taskID;
      _project = ownerProject;
      // By default, tasks are marked as "Not Started"
      _statusCode = new ElvabexID((int)TaskStatus.NotStarted);
      // The default owner should always be null
      _owner = null;
    }

    #region Public Properties

    /// <summary>
    /// Unique ID of the Activity (Read Only)
    /// </summary>
    public ElvabexID ID
    {
      // ID and Project are set once in the constructor and cannot change afterwards.
      get { return _id; }
    }
    
    /// <summary>
    /// Returns the project that owns this activity
    /// </summary>
    public Project Project
    {
      get { return _project; }
    }
    /// <summary>
    /// The activity's unique system name
    /// </summary>
    public string SystemName
    {
      get { return _systemName; }
      set { _systemName = value; }
    }
    /// <summary>
    /// The activity's title
    /// </summary>
    public string Name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// The activity's planned start date
    /// </summary>
    public DateTime? StartDate
    {
      // Nullable, because a task may have no planned dates yet.
      get { return _startDate; }
      set { _startDate = value; }
    }
    /// <summary>
    /// The activity's planned finish date
    /// </summary>
    public DateTime? FinishDate
    {
      get { return _finishDate; }
      set { _finishDate = value; }
    }
    /// <summary>
    /// The activity's deadline
    /// </summary>
    public DateTime? Deadline
    {
      get { return _deadline; }
      set { _deadline = value; }
    }
    /// <summary>
    /// The task owner.
    /// </summary>
    public User Owner
    {
      get { return _owner; }
      set { _owner = value; }
    }
    /// <summary>
    /// The task's status code
    /// </summary>
    public ElvabexID StatusCode
    {
      get { return _statusCode; }
      set { _statusCode = value; }
    }
    /// <summary>
    /// The task's localized status name
    /// </summary>
    public string StatusName
    {
      get { return _statusName; }
      set { _statusName = value; }
    }
    /// <summary>
    /// The task's status note
    /// </summary>
    public string StatusNote
    {
      get { return _statusNote; }
      set { _statusNote = value; }
    }
    /// <summary>
    /// Potentially unparsable duing the translation of a URL for Deliverables/Activities that default to Today's date.
    /// </summary>
    public string StartDateString
    {
      get;
      set;
    }
    /// <summary>
    /// Potentially unparsable duing the translation of a URL for Deliverables/Activities that default to Today's date.
    /// </summary>
    public string FinishDateString
    {
      get;
      set;
    }
    /// <summary>
    /// Potentially unparsable duing the translation of a URL for Deliverables/Activities that default to Today's date.
    /// </summary>
    public string DeadlineString
    {
      get;
      set;
    }
    #endregion
  }
}
