/*
 * Reports whether a USI is in the plan, answering from the lookup cache whenever it has entries.
 */
using Brametix.Elvabex.Contracts;
using Microsoft.Office.Interop.MSProject;

namespace Brametix.Elvabex.AddIns.MSProject
{
	internal sealed partial class ProjectPlanRefresher
	{
		internal bool TaskExistsInProjectPlan(string usi)
		{
			// A filled cache holds each task that had a USI, so a miss means absent. An empty
			// cache falls back to the helper.
			if (this._taskLookupCache.Count > 0)
			{
				return this._taskLookupCache.ContainsKey(usi);
			}

			return RefreshHelper.TaskExistsInProjectPlan(usi, this.CurrentSession.CurrentProject.Tasks, this.CurrentSession);
		}
	}
}
