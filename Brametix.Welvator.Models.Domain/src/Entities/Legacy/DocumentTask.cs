using System;
using System.Diagnostics.CodeAnalysis;

using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
  /// <summary>
  /// Represents a task that includes a document.
  /// </summary>
  public abstract class DocumentTask : Task
  {
    #region Private Fields

    private ContentSourceType _contentSource;

    #endregion

    #region Constructors and Destructor

    /// <summary>
    /// Represents a document task that includes a document.
    /// </summary>
    /// <param name="taskID">Unique ID of the task</param>
    public DocumentTask(ElvabexID taskID) : this(taskID, null) { }

    /// <summary>
    /// constructor
    /// </summary>
    /// <param name="taskID">Unique ID of the task</param>
    /// <param name="ownerProject">The Project that owns this Task</param>
    public DocumentTask(ElvabexID taskID, Project ownerProject) : base(taskID, ownerProject)
    {
      // Every document task starts as an uploaded document, with version 0 and an empty file ID,
      // before any loaded data is applied.
      ContentSource = ContentSourceType.Upload;
      FileIDOld = Guid.Empty;
      Version = 0;
    }

    #endregion

    #region Public Properties

    /// <summary>
    /// The activity structured document's file ID
    /// </summary>
    public Guid FileIDOld
    {
      get;
      set;
    }

    /// <summary>
    /// The Activity's version
    /// </summary>
    public int Version
    {
      get;
      set;
    }
    /// <summary>
    /// The latest version for this activity
    /// </summary>
    public int LatestVersion
    {
      get;
      set;
    }

    /// <summary>
    /// Returns whether or not this activity is the latest version of said activity.
    /// </summary>
    public bool IsLatestVersion
    {
      get
      {
        // A task with Version 0 and LatestVersion 0, as right after construction, counts as the
        // latest version.
        return Version == LatestVersion;
      }
    }
    /// <summary>
    /// The structured document's file path.
    /// </summary>
    public String FilePath
    {
      get;
      set;
    }
    /// <summary>
    /// Whether or not the activity has been published in its current form.
    /// </summary>
    public bool Published
    {
      get;
      set;
    }
    /// <summary>
    /// The source of the document (upload, document management system, external source, etc.)
    /// </summary>
    public ContentSourceType ContentSource
    {
      get { return _contentSource; }
      set
      {
        // Rejects any cast integer that is not a declared ContentSourceType value, so an
        // out-of-range source cannot be stored.
        if (!Enum.IsDefined(typeof(ContentSourceType), value))
        {
          throw new ArgumentOutOfRangeException("value", "ContentSourceType out of range.");
        }
        _contentSource = value;
      }
    }
    /// <summary>
    /// The external URI of the document.
    /// </summary>
    public Uri ExternalUri
    {
      get;
      set;
    }
    /// <summary>
    /// The author of the Document
    /// </summary>
    public string Author
    {
      get;
      set;
    }
    /// <summary>
    /// The document's comments
    /// </summary>
    public string Comments
    {
      get;
      set;
    }
    /// <summary>
    /// Whether or not the this Task is an Online Form.
    /// </summary>
    public bool IsOnlineForm
    {
      get;
      set;
    }
    /// <summary>
    /// Returns the ID of the Phase that the task belongs to, whereas the PhaseID property of Deliverables uses it to store
    /// the "StageID" that the deliverable belongs to (This is due to legacy).
    /// </summary>
    public ElvabexID PhaseID
    {
      get;
      set;
    }
    /// <summary>
    /// Gets/Sets Template's TemplateTypeID
    /// This will be used to store what type of template we're publishing.
    /// </summary>
    public int TemplateTypeID
    {
      get;
      set;
    }
    /// <summary>
    /// Gets/Sets Template's File ID.
    /// </summary>
    public int TemplateID
    {
      get;
      set;
    }
    /// <summary>
    /// Gets/Sets Template's URL.
    /// </summary>
    public string TemplateURL
    {
      get;
      set;
    }
    /// <summary>
    /// Returns the name
    /// </summary>
    public string Title
    {
      get
      {
        return Name;
      }
    }
    /// <summary>
    /// Returns the Name of the task and its version.
    /// </summary>
    public string VersionName
    {
      get
      {
        // Name and version run together without a separator; for example "Plan" and 2 give
        // "Plan2".
        return string.Format("{0}{1}", Name, Version);
      }
    }

    /// <summary>
    /// Returns the document's source string. (Ex: Deliverable vs Activity).
    /// </summary>
    public abstract string DocumentSource
    {
      get;
    }

    /// <summary>
    /// Determines whether the owner of this task can refresh metric data from offices documents.
    /// Typically, this means that they are not a participant in this task, the project is not closed,
    /// and that the project is not past the stage of this task.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1033", Justification = "This generic case of building the Url is abstacted 'Can*In ' and 'Out' will be the custom behavior.")]
    public abstract bool OwnerCanRefreshMetricsInOffice
    {
      get;
    }

    #endregion
  }
}
