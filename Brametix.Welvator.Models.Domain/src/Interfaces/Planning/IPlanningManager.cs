/*
 * Declares the planning manager contract, mirroring IPlanningDal for views, view notes and saving
 * grid and Gantt views, and adding an IsFeatureEnabled flag. It extends IMsd. GetUserViews is
 * Obsolete in IPlanningDal but not here, and the data-access GetViewsPeriods and GetMetric have no
 * counterpart in this interface.
 */
using System;
using System.Collections.Generic;

using Brametix.Global.Models.Domain.Exceptions;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.Planning;
using Brametix.Welvator.Models.Domain.Entities.ProcessModels;

namespace Brametix.Welvator.Models.Domain.Interfaces.Planning
{
    /// <summary>
    /// Planning Services Inteface
    /// </summary>
    public interface IPlanningManager : Global.Models.Domain.Interfaces.Msd.IMsd
    {
        bool IsFeatureEnabled { get; }
        IEnumerable<IView> GetViews( IEnumerable<int> viewIds );

        IEnumerable<int> GetViewIds();

        /// <summary>
        /// The null default lets callers omit viewIds, whereas IPlanningDal's GetViewNotes has no
        /// default. C# compiles default values into each call site, so changing this default means
        /// rebuilding its callers.
        /// </summary>
        IEnumerable<ViewNote> GetViewNotes(IEnumerable<int> viewIds = null);
        
        void DeleteViewNotes(IEnumerable<int> noteIDs);

        void AddViewNote(ViewNote viewNote);

        void UpdateViewNote(ViewNote viewNote);

        void DeleteView(int id);

        ViewDetails GetDefaultView(int UserId);

        Dictionary<int, KeyValuePair<int, string>> GetUserViews();

        [Obsolete]
        Dictionary<int, string> GetDomainTimePeriodTypes();

        [Obsolete]
        OldGanttView GetSavedGanttView(int viewId);

        [Obsolete]
        IEnumerable<PlanningNodeMetric> GetMetricsForProjectMetric(PlanningProjectMetric typeMetric);

        int SaveGridViewAs(NamedGridView namedGridView);

        void SaveGridView(NamedGridView namedGridView);

        int SaveGanttViewAs(OldGanttView ganttView);

        void SaveGanttView(OldGanttView ganttView);

        [Obsolete]
        GridGet GetSavedGridTable(int ViewId);
        [Obsolete]
        void UpdateProcessModelMetric(PlanningTypeObject metric);
        [Obsolete]
        string GetFullImageFromThumbnail(int projectId);
        [Obsolete]
        void RemoveProjectThumbnail(int projectId);

    }
}
