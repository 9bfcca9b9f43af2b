/*
 * Looks up a plan task by USI, checking the lookup cache before searching the project.
 */
using Microsoft.Office.Interop.MSProject;

namespace Brametix.Elvabex.AddIns.MSProject
{
	internal sealed partial class ProjectPlanRefresher
	{
		internal Task RetrieveTaskFromProject(string usi)
		{
			if (this._taskLookupCache.ContainsKey(usi))
			{
				return this._taskLookupCache[usi];
			}

			// On a cache miss, the helper searches the project's task collection.
			return RefreshHelper.RetrieveTaskFromProject(usi, this.CurrentSession.CurrentProject.Tasks, this.CurrentSession);
		}
	}
}
