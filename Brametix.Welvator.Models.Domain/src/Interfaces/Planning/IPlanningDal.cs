/*
 * Declares the planning data-access contract: loading views and view ids, managing view notes,
 * filling in periods for grid views, and saving grid and Gantt views either as new or in place. It
 * extends IDal. Many members carry a bare Obsolete attribute with no message, so callers get a
 * warning without a pointer to a replacement.
 */
using System;
using System.Collections.Generic;

using Brametix.Global.Models.Domain.Exceptions;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.Planning;
using Brametix.Welvator.Models.Domain.Entities.ProcessModels;

namespace Brametix.Welvator.Models.Domain.Interfaces.Planning
{
    public interface IPlanningDal : Global.Models.Domain.Interfaces.Msd.IDal
    {
        IEnumerable<IView> GetViews( IEnumerable<int> viewIds );

        IEnumerable<int> GetViewIds();

        IEnumerable<ViewNote> GetViewNotes( IEnumerable<int> viewIds );

        void DeleteViewNotes(IEnumerable<int> noteIDs);

        void AddViewNote(ViewNote viewNote);

        void UpdateViewNote(ViewNote viewNote);

        /// <summary>
        /// Returns nothing, so the periods it loads can reach the caller only through the GridView
        /// objects passed in or through other shared state.
        /// </summary>
        void GetViewsPeriods(IEnumerable<GridView> views);

        [Obsolete]
        IEnumerable<PlanningNodeMetric> GetMetricsForProjectMetric(PlanningProjectMetric typeMetric);
        void DeleteView(int id);
        ViewDetails GetDefaultView(int UserId);

        [Obsolete]
        Dictionary<int, KeyValuePair<int, string>> GetUserViews();

        [Obsolete]
        Dictionary<int, string> GetDomainTimePeriodTypes();

        [Obsolete]
        Metric GetMetric(int metricId, bool populateListValues);
        [Obsolete]
        OldGanttView GetSavedGanttView(int viewId);

        /// <summary>
        /// The As variants return an int, while SaveGridView and SaveGanttView return nothing.
        /// </summary>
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
