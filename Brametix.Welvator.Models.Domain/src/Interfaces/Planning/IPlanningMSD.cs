using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Base;
using Brametix.Welvator.Models.Domain.Entities.Matrices;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.Planning;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Welvator.Website.Areas.Planning.Models;
using Brametix.Global.Models.Domain.Interfaces.Msd; 
namespace Brametix.Welvator.Models.Domain.Interfaces.Planning
{
    /// <summary>
    /// Data-access contract for planning nodes, planning grids and Gantt views. Almost every member
    /// is marked obsolete. The members still in use are the view save, save-as, delete and
    /// default-view calls. Two naming pairs matter. The SaveXAs methods create a new view and
    /// return its ID, while the SaveX methods overwrite an existing view. A projectId of 0 in
    /// GetAnchorDates means system-wide anchor dates. The two metric-update calls are meant only
    /// for seeding mode. Where populateListValues is true, list metrics come back with their values
    /// filled in, which makes the call slower.
    /// </summary>
    public interface IPlanningMSD : IMsd
    {
        /// <summary>
        /// Adds a new link for the planning object
        /// </summary>
        /// <param name="link">A model object of a planning link. nodeID is object that represents a planning node.</param>
        /// <returns>None</returns>
        [Obsolete]
        void AddPlanningNodeLink(ProjectLink link);

        /// <summary>
        /// Adds a planning node object to the database.
        /// </summary>
        /// <param name="node">A model object of a any planning node.</param>
        /// <returns>None</returns>
        [Obsolete]
        void AddPlanningNode(PlanningNode node);

        /// <summary>
        /// Creates a new planning node type with the chosen name and associated metrics
        /// that will be inlcuded in the planning table
        /// </summary>
        /// <param name="type">A model object of planningtype</param>
        [Obsolete]
        void AddPlanningNodeType(PlanningNodeType type);

        /// <summary>
        /// Deletes a planning node in the database.
        /// </summary>
        /// <param name="id">The ID of the node you wish to delete.</param>
        /// <returns>None</returns>
        [Obsolete]
        void DeletePlanningNode(int id);

        /// <summary>
        /// Deletes a view in the database.
        /// </summary>
        /// <param name="id">The ID of the view, grid or gantt.</param>
        /// <returns>None</returns>
        void DeleteView(int id);

        /// <summary>
        /// Retrieves the default view for a user
        /// </summary>
        /// <param name="UserId">The users ID</param>
        /// <returns>ViewDetails object that contains information about the View</returns>
        ViewDetails GetDefaultView(int UserId);

        /// <summary>
        /// Gets the Views the User can see.
        /// </summary>
        /// <returns></returns>
        [Obsolete]
        Dictionary<int, KeyValuePair<int, string>> GetUserViews();

        /// <summary>
        /// Gets the domain time period types.
        /// </summary>
        /// <returns>A dictionary of the TimePeriodTypes in domain defined order</returns>
        [Obsolete]
        Dictionary<int, string> GetDomainTimePeriodTypes();

        /// <summary>
        /// Gets the grid cell nodes from planning grid table.
        /// </summary>
        /// <param name="parentID">The parent ID.</param>
        /// <param name="metric1">The metric1.</param>
        /// <param name="metric2">The metric2.</param>
        /// <returns>A list of top level PlanningNodes.</returns>
        [Obsolete]
        IEnumerable<PlanningNode> GetGridCellNodes(int? parentID, PlanningCell metric1, PlanningCell metric2);

        /// <summary>
        /// Gets the anchor dates.
        /// </summary>
        /// <param name="projectId">The project id.  If it is 0, get anchor dates for the system</param>
        /// <param name="matrixId">The matrix id.</param>
        /// <returns>A Dictionary of Anchor Dates and their Key Ids</returns>
        [Obsolete]
        Dictionary<int, DateTime> GetAnchorDates(int projectId, int matrixId);

        /// <summary>
        /// Gets the node matrices.
        /// </summary>
        /// <param name="nodeId">The node id.</param>
        /// <returns>A list of matrices</returns>
        [Obsolete]
        List<PlanningMatrixData> GetNodeMatrices(int nodeId);

        /// <summary>
        /// Gets all the periods in the grid table for a TableMetric
        /// </summary>
        /// <param name="tableMetric">The metric associated with a matrix.</param>
        /// <returns>List of Period PlanningCells</returns>
        [Obsolete]
        List<PlanningCell> GetTimePeriodsForGrid(PlanningTableMetric tableMetric);

        /// <summary>
        /// Gets all metrics in the system, if populateListValues is false the metric returned will not have values filled in for any list meric.
        /// If true it will be slower.  It is business rule that only calcuations that do not return List Pick metrics can be used in Planning.
        /// </summary>
        /// <returns></returns>
        [Obsolete]
        IEnumerable<Metric> GetMetrics(bool populateListValues);

        /// <summary>
        /// Gets the matrices for Planning grid.
        /// </summary>
        /// <returns></returns>
        [Obsolete]
        IEnumerable<ModelDataObject> GetMatrices();

        /// <summary>
        /// Gets the metric for Planning grid.
        /// </summary>
        /// <param name="metricId">The metric identifier.</param>
        /// <param name="populateListValues">If set to <c>true</c> [populate list values].</param>
        /// <returns></returns>
        [Obsolete]
        Metric GetMetric(int metricId, bool populateListValues);

        /// <summary>
        /// Gets a planning node that corresponds to the object type defined by its ID.
        /// </summary>
        /// <param name="id">This represents the primary node ID of either a project table planning node or grid table planning node</param>
        /// <returns>A model node object for the given ID.</returns>
        [Obsolete]
        PlanningNode GetPlanningNode(int id);

        /// <summary>
        /// Returns the planning nodes based on the parentID.  Nodes cannot be both project and grid table nodes.
        /// </summary>
        /// <param name="parentID">The ID of the parent object to retrieve children for</param>
        /// <returns>An IEnumerable of all PlanningNode objects of a single node type.</returns>
        [Obsolete]
        IEnumerable<PlanningNode> GetPlanningNodes(int? parentID);

        /// <summary>
        /// Returns the planning nodes based on the parentID.  Nodes cannot be both project and grid table nodes.
        /// </summary>
        /// <param name="parentID">The ID of the parent object to retrieve whole hierarchy for</param>
        /// <returns>An IEnumerable of all PlanningNode objects parents up the hierarchy for a single nodeId.</returns>
        [Obsolete]
        IEnumerable<PlanningNode> GetPlanningNodeHierarchy(int parentID);

        /// <summary>
        /// Gets the type of the planning node.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>PlanningNodeType model object.</returns>
        [Obsolete]
        PlanningNodeType GetPlanningNodeType(int id);

        /// <summary>
        /// Gets the type of the planning node for default.
        /// </summary>
        /// <returns>Returns PlanningNodeType based on the order of display in the tables</returns>
        [Obsolete]
        PlanningNodeType GetPlanningNodeDefaultType();

        /// <summary>
        /// Gets the planning type metrics.  Returns the collection of metrics that are in the Gantt Tab
        /// </summary>
        /// <returns>Returns a collection of PlanningTypeObject  Contains the name of the object and the metric</returns>
        [Obsolete]
        IEnumerable<PlanningTypeObject> GetPlanningTypeMetrics();

        /// <summary>
        /// Gets the planning type matrices.
        /// </summary>
        /// <returns>A collection of ModelDataObject</returns>
        [Obsolete]
        IEnumerable<ModelDataObject> GetPlanningTypeMatrices();

        /// <summary>
        /// Gets a saved gantt view.
        /// </summary>
        /// <param name="viewId">The view id defining which view you would like returned..</param>
        /// <returns>OldGanttView model object.</returns>
        [Obsolete]
        OldGanttView GetSavedGanttView(int viewId);

        /// <summary>
        /// Gets the gantt projects.
        /// </summary>
        /// <param name="ganttInfo">The gantt retrival object that defines the paramaters for the projects</param>
        /// <param name="UserId">The user id to retrieve the projects for based on security.</param>
        /// <returns>A list of GanttProject model objects based on filter options</returns>
        [Obsolete]
        List<GanttProject> GetGanttProjects(GanttRetrival ganttInfo, int UserId);

        /// <summary>
        /// Gets the gantt projects.
        /// </summary>
        /// <param name="ganttInfo">The gantt retrival object that defines the paramaters for the projects</param>
        /// <param name="projectIds">The project ids.</param>
        /// <returns>A list of GanttProject model objects based on the given project list</returns>
        [Obsolete]
        List<GanttProject> GetSpecficGanttProjects(GanttRetrival ganttInfo, List<int> projectIds);

        /// <summary>
        /// Change the field value in database;
        /// To be used only while in seeding mode
        /// </summary>
        /// <param name="nodeMetric">The planning node metric.</param>
        [Obsolete]
        void UpdatePlanningNodeMetric(PlanningNodeMetric nodeMetric);

        /// <summary>
        /// Change the meta data value in database;
        /// To be used only while in seeding mode
        /// </summary>
        /// <param name="metaDataId">The meta data identifier.</param>
        /// <param name="nodeId">The node identifier.</param>
        /// <param name="value">The value.</param>
        [Obsolete]
        void UpdatePlanningMetaData(int metaDataId, int nodeId, DateTime value);

        /// <summary>
        /// Gets the matrices for planning projects.
        /// </summary>
        /// <param name="classSystemNames">The project class system names.</param>
        /// <returns></returns>
        [Obsolete]
        IEnumerable<Matrix> GetMatricesForPlanningProjects(IEnumerable<string> classSystemNames);
        
        /// <summary>
        /// Adds a planning project object to the database.
        /// </summary>
        /// <param name="project">A model object of a planning project.</param>
        /// <returns>ID of new project</returns>
        [Obsolete]
        int AddPlanningProject(PlanningProject project);

        /// <summary>
        /// Edits the planning project.
        /// </summary>
        /// <param name="project">The project.</param>
        [Obsolete]
        void UpdatePlanningProject(PlanningProject project);

        /// <summary>
        /// Deletes the planning project.
        /// </summary>
        /// <param name="id">The ID of project you wish to delete.</param>
        /// <returns>None</returns>
        [Obsolete]
        void DeletePlanningProject(int id);

        /// <summary>
        /// Gets the metrics for planning projects.
        /// </summary>
        /// <param name="classSystemNames">The project class system names.</param>
        /// <returns></returns>
        [Obsolete]
        IEnumerable<Metric> GetMetricsForPlanningProjects(IEnumerable<string> classSystemNames);

        /// <summary>
        /// Gets all planning node metrics and separates by told side
        /// </summary>
        /// <param name="showOnFront">Whether to return active column with return result</param>
        /// <returns></returns>
        [Obsolete]
        IEnumerable<PlanningNodeMetric> GetAllPlanningNodeMetrics(bool? showOnFront);

        /// <summary>
        /// The Obsolete attribute sits above the XML summary, so the documentation is still
        /// attached to this member. UserId is not covered by the summary. The GetGanttProjects
        /// overload documents it as the user whose security decides which projects come back.
        /// </summary>
        [Obsolete]
        /// <summary>
        /// Gets the gantt children of Parent Projects.  If parentID is null gets gantt parent projects.
        /// </summary>
        /// <param name="ganttRetrival">The GanttRetrival object defining the filter options</param>
        /// <returns>A list of GanttProject objects.</returns>
        List<GanttProject> GetGanttChildren(GanttRetrival ganttRetrival, int UserId);

        /// <summary>
        /// Returns the planning node metrics that belong to one planning project metric.
        /// </summary>
        [Obsolete]
        IEnumerable<PlanningNodeMetric> GetMetricsForProjectMetric(PlanningProjectMetric typeMetric);

        /// <summary>
        /// This overload narrows the metrics to the children of one parent node. The showOnFront
        /// argument behaves as it does in the parameterless-node overload above.
        /// </summary>
        [Obsolete]
        IEnumerable<PlanningNodeMetric> GetAllPlanningNodeMetrics(int parentNodeID, bool? showOnFront);

        /// <summary>
        /// Saves the grid view.
        /// </summary>
        /// <param name="namedGridView"></param>
        /// <returns></returns>
        int SaveGridViewAs(NamedGridView namedGridView);

        /// <summary>
        /// Updates the grid view.
        /// </summary>
        /// <param name="namedGridView"></param>
        void SaveGridView(NamedGridView namedGridView);

        /// <summary>
        /// Saves the gantt view.
        /// </summary>
        /// <param name="ganttView">The View Id that wants to be saved as another view. 0 being new</param>
        /// <returns>The View Id of the new view that was saved.</returns>
        int SaveGanttViewAs(OldGanttView ganttView);

        /// <summary>
        /// Saves the gantt view.
        /// </summary>
        /// <param name="ganttView">The Gantt View that wants to be saved as the current view. If GanttView is 0 then ID it will not save.</param>
        void SaveGanttView(OldGanttView ganttView);

        /// <summary>
        /// Get all active Plannning Views and their associated Plannning View Type.
        /// </summary>
        /// <returns>A list of Integers that are view Types, ex Grid or Gantt.</returns>
        [Obsolete]
        Dictionary<int, ViewDetails> GetSavedViews();

        /// <summary>
        /// Gets the saved grid table for a view
        /// </summary>
        /// <param name="ViewId">The view ID.</param>
        /// <returns>The Grid Get object that defines which columns and filters to apply to the grid.</returns>
        [Obsolete]
        GridGet GetSavedGridTable(int ViewId);

        /// <summary>
        /// Editing a Process Model Metric
        /// </summary>
        /// <param name="metric">The metric</param>
        /// <returns></returns>
        [Obsolete]
        void UpdateProcessModelMetric(PlanningTypeObject metric);

        /// <summary>
        /// Loads the links for a set of projects. Each IdValue gives a link type together with a
        /// level. requestorId is the user the request is made for. This returns the planning
        /// ProjectLink type, not the portfolio editor type of the same name.
        /// </summary>
        [Obsolete]
        List<ProjectLink> GetProjectLinks(IEnumerable<int> projectIds, IEnumerable<IdValue> linkTypesAndLevels, int requestorId);

        /// <summary>
        /// Returns the full image for a project, looked up from that project's thumbnail.
        /// </summary>
        [Obsolete]
        string GetFullImageFromThumbnail(int projectId);

        /// <summary>
        /// Removes the thumbnail stored for the given project.
        /// </summary>
        [Obsolete]
        void RemoveProjectThumbnail(int projectId);
    }
}
