using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor;
using Brametix.Welvator.Models.Domain.Entities.Base;

namespace Brametix.Welvator.Models.Domain.Enums
{
	/// <summary>
	/// Members carrying a MetadataType attribute give a token, a display key, a data type and the
	/// procedure that reads the value. ProjectType (16) and None carry no attribute, so code that
	/// expects one must allow for its absence. Only members marked IsEditable can be changed:
	/// ProjectName, AccessGroupName, TeamLeaderName, ProjectStartDate, ProjectEndDate, Description
	/// and PresetTeamName. DemandTotal is the only member with Precision set, at 2. Every token is
	/// wrapped in dollar signs, and most display keys match the member name without its Name
	/// suffix. ProjectName is the exception and uses the key Project. The dates and ranks are typed
	/// as String or Number, while the start and end dates use Date. New members should continue
	/// after 24.
	/// </summary>
	public enum ProjectMetadataType
	{
		/// <summary>
		/// Nothing (default value)
		/// </summary>
		None = 0,
		/// <summary>
		/// Project name
		/// </summary>
		[MetadataType("$PROJECTNAME$", "Project", DataType.String,
			IsEditable = true,
			ProcedureName = "APE_GetProjectMetadataName")]
		ProjectName = 1,
		/// <summary>
		/// Project code
		/// </summary>
		[MetadataType("$PROJECTCODE$", "ProjectCode", DataType.String,
			ProcedureName = "APE_GetProjectMetadataCode")]
		ProjectCode = 2,
		/// <summary>
		/// Project current stage
		/// </summary>
		[MetadataType("$CURRENTSTAGE$", "CurrentStage", DataType.String,
			ProcedureName = "APE_GetProjectMetadataCurrentStage")]
		CurrentStage = 3,
		/// <summary>
		/// Project next gate
		/// </summary>
		[MetadataType("$NEXTGATE$", "NextGate", DataType.String,
			ProcedureName = "APE_GetProjectMetadataNextGate")]
		NextGate = 4,
		/// <summary>
		/// Project last gate decision
		/// </summary>
		[MetadataType("$LASTGATEDECISION$", "LastGateDecision", DataType.String,
			ProcedureName = "APE_GetProjectMetadataLastGateDecision")]
		LastGateDecision = 5,
		/// <summary>
		/// Project action
		/// </summary>
		[MetadataType("$ACTION$", "Action", DataType.String,
			ProcedureName = "APE_GetProjectMetadataAction")]
		Action = 6,
		/// <summary>
		/// Project first demand date
		/// </summary>
		[MetadataType("$FIRSTDEMANDDATE$", "FirstDemandDate", DataType.String,
			ProcedureName = "APE_GetProjectMetadataFirstDemandDate")]
		FirstDemandDate = 7,
		/// <summary>
		/// Project last demand date
		/// </summary>
		[MetadataType("$LASTDEMANDDATE$", "LastDemandDate", DataType.String,
			ProcedureName = "APE_GetProjectMetadataLastDemandDate")]
		LastDemandDate = 8,
		/// <summary>
		/// Project process model
		/// </summary>
		[MetadataType("$PROCESSMODEL$", "ProcessModel", DataType.String,
			ProcedureName = "APE_GetProjectMetadataProcessModel")]
		ProcessModelName = 9,
		/// <summary>
		/// Project Access Group
		/// </summary>
		[MetadataType("$ACCESSGROUP$", "AccessGroup", DataType.List,
			IsEditable = true,
			ProcedureName = "APE_GetProjectMetadataAccessGroup")]
		AccessGroupName = 10,
		/// <summary>
		/// Project parent access group
		/// </summary>
		[MetadataType("$PARENTACCESSGROUP$", "ParentAccessGroup", DataType.String,
			ProcedureName = "APE_GetProjectMetadataParentAccessGroup")]
		ParentAccessGroupName = 11,
		/// <summary>
		/// Project class
		/// </summary>
		[MetadataType("$CLASS$", "Class", DataType.String,
			ProcedureName = "APE_GetProjectMetadataClass")]
		ClassName = 12,
		/// <summary>
		/// Project team leader
		/// </summary>
		[MetadataType("$TEAMLEADER$", "TeamLeader", DataType.List,
			IsEditable = true,
			ProcedureName = "APE_GetProjectMetadataTeamLeader")]
		TeamLeaderName = 13,
		/// <summary>
		/// Original rank
		/// </summary>
		[MetadataType("$ORIGINALRANK$", "OriginalRank", DataType.Number,
			ProcedureName = "APE_GetProjectMetadataOriginalRank")]
		OriginalRank = 14,
		/// <summary>
		/// Rank
		/// </summary>
		[MetadataType("$RANK$", "Rank", DataType.Number,
			ProcedureName = "APE_GetProjectMetadataRank")]
		Rank = 15,
		/// <summary>
		/// Project type
		/// </summary>
		ProjectType = 16,
		/// <summary>
		/// Project scenario active state
		/// </summary>
		[MetadataType("$SCENARIOACTIVE$", "ScenarioActive", DataType.String,
			ProcedureName = "APE_GetProjectMetadataScenarioActive")]
		ScenarioActive = 17,
		/// <summary>
		/// Project commited rank
		/// </summary>
		[MetadataType("$SCENARIORANK$", "ScenarioRank", DataType.Number,
			ProcedureName = "APE_GetProjectMetadataScenarioRank")]
		ScenarioRank = 18,
		/// <summary>
		/// Project plan start date
		/// </summary>
		[MetadataType("$STARTDATE$", "StartDate", DataType.Date,
			IsEditable = true,
			ProcedureName = "APE_GetProjectMetadataStartDate")]
		ProjectStartDate = 19,
		/// <summary>
		/// Project plan end date
		/// </summary>
		[MetadataType("$ENDDATE$", "EndDate", DataType.Date,
			IsEditable = true,
			ProcedureName = "APE_GetProjectMetadataEndDate")]
		ProjectEndDate = 20,
		/// <summary>
		/// Project demand total
		/// </summary>
		[MetadataType("$DEMANDTOTAL$", "DemandTotal", DataType.Number,
			Precision = 2,
			ProcedureName = "APE_GetProjectMetadataDemandTotal")]
		DemandTotal = 21,
		/// <summary>
		/// Original session rank
		/// </summary>
		[MetadataType("$ORIGINALSESSIONRANK$", "OriginalSessionRank", DataType.Number,
			ProcedureName = "APE_GetProjectMetadataOriginalSessionRank")]
		OriginalSessionRank = 22,
		/// <summary>
		/// Project description
		/// </summary>
		[MetadataType("$DESCRIPTION$", "Description", DataType.LongString, 
			IsEditable = true,
			ProcedureName = "APE_GetProjectMetadataDescription")]
		Description = 23,
		/// <summary>
		/// Project Preset Team
		/// </summary>
		[MetadataType("$PRESETTEAM$", "PresetTeam", DataType.List,
			IsEditable = true,
			ProcedureName = "APE_GetProjectMetadataPresetTeam")]
		PresetTeamName = 24
	}
}
