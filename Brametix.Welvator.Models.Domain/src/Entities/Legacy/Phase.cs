/*
 * Phase entity that pairs an ID with a stage and a project gate. The three values are set only in
 * the constructor and exposed through read-only properties, so an instance never changes after it
 * is built.
 */
using System;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
	[Serializable]
	public class Phase : EntityBase
	{
		private readonly ElvabexID _id;
		private readonly ProjectGate _gate;
		private readonly Stage _stage;

		public Phase(ElvabexID phaseID, Stage phaseStage, ProjectGate phaseGate)
		{
			_id = phaseID;
			_gate = phaseGate;
			_stage = phaseStage;
		}

		public ElvabexID ID
		{
			get { return _id; }
		}

		public ProjectGate PhaseGate
		{
			get { return _gate; }
		}

		public Stage PhaseStage
		{
			get { return _stage; }
		}

	}
}
