using System;
using Brametix.Elvabex.Contracts;
using Microsoft.Office.Interop.MSProject;

namespace Brametix.Elvabex.AddIns.MSProject
{
	internal partial class ProjectPlanRefresher
	{
		/// <summary>
		/// For a summary deliverable, a parent exists when the stage holding the deliverable,
		/// matched by PhaseID, is already in the plan.
		/// </summary>
		internal bool ParentTaskExistsInProjectPlan(string usi)
		{
			// The type is taken from the USI and server data, not from the task.
			WelvatorEntityType entityType = RefreshHelper.GetEntityType(usi, this._welvatorData, this._currentSession);
			bool isSummaryTask = RefreshHelper.IsSummaryTask(usi);

			// Summary deliverables and plain deliverables share a type and differ only by the
			// summary flag.
			if (entityType == WelvatorEntityType.Deliverable && isSummaryTask != false)
			{
				// convert the summary deliverable usi to its deliverable usi
				usi = usi.Replace("SummaryPM", "PM");
				// A deliverable missing from the server data counts as having no parent.
				if (_welvatorData.Deliverables.ContainsKey(usi))
				{
					// find the deliverable in the welvator project data
					DeliverableTaskData deliverable = _welvatorData.Deliverables[usi];
					// find the parent of the deliverable
					Int32 parentID = deliverable.ParentID;

					// Look at each stage/phase in the Welvator project data
					foreach (string stageUSI in _welvatorData.Stages.Keys)
					{
						// retrieve the current stage/phase
						StageTaskData stage = _welvatorData.Stages[stageUSI];
						// compare the parent id of the deliverable and the phase id of the stage
						if (stage.PhaseID == parentID && TaskExistsInProjectPlan(stage.SystemName))
						{
							// the matching stage is the parent of the deliverable and it is already in the projplan
							return true;
						}
					}
				}
				// no parent task found in the project plan
				return false;
			}
			else if (entityType == WelvatorEntityType.Deliverable && isSummaryTask == false)
			{
				// if we're looking at a deliverable, then know we're looking at a PM Deliverable since all summary deliverables are taken care by the above else
				if (_welvatorData.Deliverables.ContainsKey(usi))
				{
					// we also know we're looking at a project deliverable (no supporting summary deliverable for it yet),
					// so check to see if the parent exists
					DeliverableTaskData deliverable = _welvatorData.Deliverables[usi];

					// if we have a summary task for this deliverable, then we know the parent must
					// exist because they all share the same parent
					return TaskExistsInProjectPlan("Summary" + deliverable.SystemName);
				}
				// deliverable is not in the project data, so no parent task
				return false;
			}
			else if (entityType == WelvatorEntityType.Activity)
			{
				// if we have an activity in the project that has no yet been injected, process this task because we then know its deliverable doesn't have a corresponding
				// parent either
				if (_welvatorData.Activities.ContainsKey(usi))
				{
					// get the activity
					ActivityTaskData activity = _welvatorData.Activities[usi];
					// find the parent of the activity
					Int32 parentID = activity.ParentID;

					// Look at each deliverable in the Welvator project data
					foreach (string deliverableUSI in _welvatorData.Deliverables.Keys)
					{
						// get the deliverable
						DeliverableTaskData deliverable = _welvatorData.Deliverables[deliverableUSI];

						// compare the deliverable ID to the parent ID of the activity
						if (deliverable.ID == parentID && TaskExistsInProjectPlan(deliverable.SystemName))
						{
							// the matching deliverable is the parent and it is already in the projplan
							return true;
						}
					}
				}

				// no parent task found in the project plan
				return false;
			}

			// Stages, gates and other types never report a parent.
			return false;
		}


	}
}
