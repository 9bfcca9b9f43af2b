using System;
using System.Collections.Generic;
using System.Linq;
using Brametix.Elvabex.Contracts;
using Brametix.Global.Models.Domain.Exceptions;
using Brametix.Shared.AddIns.Properties;
using Brametix.Welvator.MSOfficeIntegration.MSProjectCore;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.MSProject;
using StandIn.MSProject;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MSProject.Tests
{
    /// <summary>
    /// The rules the MS Project jobs rest on, run on a plan of the stand-in MS Project.
    /// </summary>
    public class MSProjectRulesTests
    {
        /// <summary>
        /// Replaced by every NewSession call; AddTask and the assertions read rows from it, so
        /// NewSession must run before either.
        /// </summary>
        private Plan _plan;

        private MSProjectSession NewSession(bool mappedFields = false)
        {
            ProjectApplication application = new ProjectApplication("14.0");
            _plan = application.New();
            // With mapping, key index i is stored as field "Text" + (10 + i): USI becomes Text10
            // and MiscData (index 4) becomes Text14, which is why the misc data test reads
            // pjTaskText14.
            if (mappedFields)
            {
                DocumentProperties properties = (DocumentProperties)_plan.CustomDocumentProperties;
                properties.Add("ELVABEX_SYS_PMSystemName", false, MsoDocProperties.msoPropertyTypeString, "PM1", Type.Missing);
                string[] keys = { "USI", "Owner", "Status", "StatusNotes", "MiscData", "UserLogin", "UserID" };
                for (int i = 0; i < keys.Length; i++)
                {
                    properties.Add("ELVABEX_SYS_MSP_" + keys[i], false, MsoDocProperties.msoPropertyTypeString, "Text" + (10 + i), Type.Missing);
                }
            }
            // Globals is set before the session is constructed. The first test shows the
            // constructor writes entity names into Globals.AddinResourceManager, so that manager
            // must already exist.
            Globals.Application = application;
            Globals.AddinResourceManager = new AddinResourceManager();
            return new MSProjectSession();
        }

        /// <summary>
        /// USI and misc data go through the helpers rather than fixed fields, so they land wherever
        /// the session maps them, with or without mapped document properties.
        /// </summary>
        private Task AddTask(MSProjectSession session, string name, string usi, short level, string miscData)
        {
            Task task = _plan.Tasks.Add(name, Type.Missing);
            task.OutlineLevel = level;
            CustomFieldHelper.SetTaskUsi(session, task, usi);
            CustomFieldHelper.SetTaskMiscData(session, task, miscData);
            return task;
        }

        [Fact]
        public void SessionReadsStoredStatusCodesAndEntityNamesAndStoresTheFixedOnes()
        {
            // The first entry uses the current attributes with an empty percentcomplete, the
            // second an older value/name form, and the third carries only an unknown attribute.
            Settings.Default.StatusCodes = "<statusCodes><status statuscode=\"6\" systemname=\"Routed For Approval\" appname=\"Routed\" rank=\"6\" percentcomplete=\"\" />"
                + "<status value=\"9\" name=\"Old\" /><status unknown=\"1\" /></statusCodes>";
            Settings.Default.EntityNames = "<entityNames><entity name=\"Deliverable\" value=\"Work Package\" /></entityNames>";

            MSProjectSession session = NewSession();

            // Stored codes come first in settings order (6, then 9), followed by 1 through 5:
            // seven codes in all.
            Assert.Equal(new[] { 6, 9, 1, 2, 3, 4, 5 }, session.StatusCodes.Values.Select(s => s.statusCode));
            // An empty percentcomplete attribute reads as null, not zero.
            Assert.Null(session.StatusCodes.Values[0].percentComplete);
            // The older form's name attribute surfaces as appName.
            Assert.Equal("Old", session.StatusCodes.Values[1].appName);
            Assert.Equal("Work Package", session.EntityNames.Values["Deliverable"]);
            // Activity is absent from the settings but still resolves to itself.
            Assert.Equal("Activity", session.EntityNames.Values["Activity"]);
            Assert.Equal("Work Package", Globals.AddinResourceManager.GetString("Deliverable"));

            // A fresh StatusCodes loaded from settings shows what the session wrote back: all
            // seven codes, with code 1 at 100 percent complete.
            StatusCodes stored = new StatusCodes();
            stored.Load();
            Assert.Equal(7, stored.Values.Count);
            Assert.Equal(100, stored.Values.Single(s => s.statusCode == 1).percentComplete);
            EntityNames storedNames = new EntityNames();
            storedNames.Load();
            // The saved entity names also hold the status system name mapped to itself.
            Assert.Equal("Routed For Approval", storedNames.Values["Routed For Approval"]);
        }

        [Fact]
        public void MiscDataGoesToTheMappedTextFieldAndReadsBack()
        {
            // Empty settings, so the session starts from its built-in codes and names only.
            Settings.Default.StatusCodes = Settings.Default.EntityNames = string.Empty;
            MSProjectSession session = NewSession(true);
            Task task = _plan.Tasks.Add("Spec", Type.Missing);

            DeliverableTaskData deliverable = new DeliverableTaskData { UserID = 42, StatusCode = 7, RoutingEnabled = true, NotRequiredEnabled = true, WorkflowRequireActivitiesComplete = true };
            CustomFieldHelper.SetTaskMiscData(session, task, CustomFieldHelper.BuildDeliverableMiscData(deliverable));
            // Trace of the expected string: position 3 holds UserID 42, position 4 StatusCode 7,
            // and position 5 is 2 here but 3 for the activity below. That position separates the
            // two entity types, and the deliverable writes nine fields.
            Assert.Equal("1|0|1|42|7|2|0|1|1", task.GetField(PjField.pjTaskText14));
            Assert.Equal(42, CustomFieldHelper.GetUserIDFromMiscData(session, task));
            Assert.Equal(7, CustomFieldHelper.GetWelvatorStatusCodeFromMiscData(session, task));
            Assert.Equal(WelvatorEntityType.Deliverable, CustomFieldHelper.GetEntityTypeFromMiscData(session, task));
            Assert.True(CustomFieldHelper.GetRoutingEnabledFromMiscData(session, task));
            Assert.True(CustomFieldHelper.GetNotRequiredEnabledFromMiscData(session, task));
            Assert.True(CustomFieldHelper.GetWorkflowActiveFromMiscData(session, task));
            Assert.True(CustomFieldHelper.GetWorkflowRequireActivitiesComplete(session, task));

            // Activities write eight fields: no require-activities flag, and Completed (1) is not
            // the complete flag.
            ActivityTaskData activity = new ActivityTaskData { UserID = 5, StatusCode = 1, NotRequired = true };
            CustomFieldHelper.SetTaskMiscData(session, task, CustomFieldHelper.BuildActivityMiscData(activity));
            // Here position 3 is UserID 5, position 4 is StatusCode 1 and position 5 is 3; no
            // ninth field is written.
            Assert.Equal("0|0|1|5|1|3|0|0", CustomFieldHelper.GetTaskMiscData(session, task));
            Assert.False(CustomFieldHelper.GetWorkflowRequireActivitiesComplete(session, task));
            Assert.False(CustomFieldHelper.GetWorkflowActiveFromMiscData(session, task));
        }

        [Fact]
        public void ACopiedNonServerRowIsTheDuplicateOfTheFirst()
        {
            Settings.Default.StatusCodes = Settings.Default.EntityNames = string.Empty;
            MSProjectSession session = NewSession();
            // The same default misc data goes to the original row and to its copy, so only the
            // shared USI marks the copy.
            string miscData = CustomFieldHelper.BuildDefaultNonWelvatorTaskMiscData();
            Task first = AddTask(session, "Local", "GUID-1", 1, miscData);
            AddTask(session, "Stage", "PMStage1", 1, CustomFieldHelper.BuildStageMiscData());
            Task copy = AddTask(session, "Local copy", "GUID-1", 1, miscData);

            // GUID-1 appears once with the value 1, even though two rows carry it. The stage row,
            // a server entity, is left out.
            Dictionary<string, int> usis = CustomFieldHelper.GetNonWelvatorTasksUsi(session);
            Assert.Equal(new Dictionary<string, int> { { "GUID-1", 1 } }, usis);

            string copiedMiscData = null;
            // The first row holding a USI is not a duplicate. The later row is, and the ref
            // argument then receives the misc data expected on the copy.
            Assert.False(CustomFieldHelper.IsDuplicateTaskUsi(usis, session, first, ref copiedMiscData));
            Assert.True(CustomFieldHelper.IsDuplicateTaskUsi(usis, session, copy, ref copiedMiscData));
            Assert.Equal(miscData, copiedMiscData);
        }

        [Fact]
        public void ARowWithShortMiscDataIsNoServerEntity()
        {
            Settings.Default.StatusCodes = Settings.Default.EntityNames = string.Empty;
            MSProjectSession session = NewSession();
            AddTask(session, "Local", "GUID-1", 1, CustomFieldHelper.BuildDefaultNonWelvatorTaskMiscData());
            // Only three fields, fewer than the eight or nine a server entity writes.
            Task odd = AddTask(session, "Odd", "GUID-2", 1, "1|0|1");

            Assert.Equal(WelvatorEntityType.NonDeterminable, CustomFieldHelper.GetEntityTypeFromMiscData(session, odd));
            // The short row is neither a server entity nor a non-server task, so only GUID-1 is
            // listed.
            Assert.Equal(new[] { "GUID-1" }, CustomFieldHelper.GetNonWelvatorTasksUsi(session).Keys);
        }

        [Fact]
        public void ConvertToDataContractFilesServerTasksByTypeAndRefusesSummaryDeliverables()
        {
            Settings.Default.StatusCodes = Settings.Default.EntityNames = string.Empty;
            MSProjectSession session = NewSession();
            AddTask(session, "Stage", "PMStage1", 1, CustomFieldHelper.BuildStageMiscData());
            AddTask(session, "Gate", "PMGate1", 1, CustomFieldHelper.BuildGateMiscData());
            Task deliverable = AddTask(session, "Spec", "PMDeliverable1", 1, CustomFieldHelper.BuildDeliverableMiscData(new DeliverableTaskData { UserID = 3 }));
            AddTask(session, "Draft", "PMActivity1", 1, CustomFieldHelper.BuildActivityMiscData(new ActivityTaskData { UserID = 4 }));
            AddTask(session, "Local", "GUID-1", 1, CustomFieldHelper.BuildDefaultNonWelvatorTaskMiscData()).Notes = "Local note";
            // A row with no USI at all, which the converter files under no key.
            _plan.Tasks.Add("No identifier", Type.Missing);

            ProjectTaskData data = TaskConverter.ConvertToDataContract(session, new ProjectTaskData());

            // Only the gate is filed; the assertion at the end shows the stage row leaves
            // data.Stages empty.
            Assert.Equal(new[] { "PMGate1" }, data.Gates.Keys);
            Assert.Equal(3, data.Deliverables["PMDeliverable1"].UserID);
            Assert.Equal(4, data.Activities["PMActivity1"].UserID);
            Assert.Equal(new[] { "GUID-1" }, data.NonWelvatorTasks.Keys);
            Assert.Equal("Local note", data.NonWelvatorTasks["GUID-1"].Notes);
            Assert.Empty(data.Stages);

            // A child row under the deliverable makes it a summary task.
            Task child = _plan.Tasks.Add("Child of spec", 4);
            // A level 2 row under the level 1 deliverable turns the deliverable into a summary
            // task, which the converter refuses with a BrametixException.
            child.OutlineLevel = 2;
            Assert.Throws<BrametixException>(() => TaskConverter.ConvertToDataContract(session, new ProjectTaskData()));
        }

        [Fact]
        public void InjectionQueuePutsADeliverableUnderItsStageAndItsActivityBelowIt()
        {
            Settings.Default.StatusCodes = Settings.Default.EntityNames = string.Empty;
            MSProjectSession session = NewSession();
            AddTask(session, "Stage", "PMStage1", 1, CustomFieldHelper.BuildStageMiscData());
            AddTask(session, "Gate", "PMGate1", 1, CustomFieldHelper.BuildGateMiscData());

            ProjectTaskData data = new ProjectTaskData();
            // PhaseID 10 matches the deliverable's ParentID 10, and the deliverable's ID 20
            // matches the activity's ParentID 20. These links decide where the queue places each
            // row.
            data.Stages.Add("PMStage1", new StageTaskData { SystemName = "PMStage1", PhaseID = 10 });
            DeliverableTaskData deliverable = new DeliverableTaskData { ID = 20, ParentID = 10, SystemName = "PMDeliverable1", Name = "Spec", StatusNotes = "a\r\nb", UserID = 7, UserName = "Ann (Lead)", StatusName = "In Progress", StatusCode = 2 };
            ActivityTaskData activity = new ActivityTaskData { ID = 30, ParentID = 20, SystemName = "PMActivity1", Name = "Draft", StatusNotes = string.Empty, UserID = 99, UserName = "Bob", StatusName = "Not Started" };
            data.Deliverables.Add(deliverable.SystemName, deliverable);
            data.Activities.Add(activity.SystemName, activity);

            // The team holds only user 7, so the deliverable gets an owner and the activity (user
            // 99) does not.
            InjectionQueue queue = new InjectionQueue(session, new Dictionary<int, UserData> { { 7, new UserData { UserID = 7, Name = "Ann (Lead)" } } });
            // The summary item and the plain item for the same deliverable yield two rows:
            // SummaryPMDeliverable1 at level 2 and PMDeliverable1 at level 3 below it.
            queue.TaskQueue.Add(new InjectionItem { ItemType = WelvatorEntityType.Deliverable, DataItem = deliverable, IsSummaryItem = true });
            queue.TaskQueue.Add(new InjectionItem { ItemType = WelvatorEntityType.Deliverable, DataItem = deliverable });
            queue.TaskQueue.Add(new InjectionItem { ItemType = WelvatorEntityType.Activity, DataItem = activity });
            // New rows go between the stage and the gate: the expected order keeps PMGate1 last.
            queue.Process(data, _plan.Tasks);

            List<Task> rows = _plan.Tasks.Cast<Task>().ToList();
            Assert.Equal(new[] { "PMStage1", "SummaryPMDeliverable1", "PMDeliverable1", "PMActivity1", "PMGate1" }, rows.Select(t => CustomFieldHelper.GetTaskUsi(session, t)));
            Assert.Equal(new[] { 1, 2, 3, 3, 1 }, rows.Select(t => (int)t.OutlineLevel));
            // "Ann (Lead)" is written without its parentheses, both as the owner field and as
            // resource names.
            Assert.Equal("Ann Lead", CustomFieldHelper.GetTaskOwner(session, rows[2]));
            Assert.Equal("Ann Lead", rows[2].ResourceNames);
            Assert.Equal("In Progress", CustomFieldHelper.GetTaskStatus(session, rows[2]));
            // The CR-LF in "a\r\nb" becomes a single space.
            Assert.Equal("a b", CustomFieldHelper.GetTaskStatusNotes(session, rows[2]));
            // The activity's owner is not on the team: no owner, and the user ID becomes -1.
            Assert.Equal(string.Empty, CustomFieldHelper.GetTaskOwner(session, rows[3]));
            Assert.Equal(-1, CustomFieldHelper.GetUserIDFromMiscData(session, rows[3]));
        }

        [Fact]
        public void InjectionQueueSkipsAnActivityWhoseDeliverableIsNotInThePlan()
        {
            Settings.Default.StatusCodes = Settings.Default.EntityNames = string.Empty;
            MSProjectSession session = NewSession();
            AddTask(session, "Stage", "PMStage1", 1, CustomFieldHelper.BuildStageMiscData());
            AddTask(session, "Gate", "PMGate1", 1, CustomFieldHelper.BuildGateMiscData());

            ProjectTaskData data = new ProjectTaskData();
            data.Stages.Add("PMStage1", new StageTaskData { SystemName = "PMStage1", PhaseID = 10 });
            ActivityTaskData activity = new ActivityTaskData { ID = 30, ParentID = 20, SystemName = "PMActivity1", Name = "Draft", StatusNotes = string.Empty, StatusName = "Not Started" };
            data.Activities.Add(activity.SystemName, activity);

            // An empty team, so no owner could match in any case.
            InjectionQueue queue = new InjectionQueue(session, new Dictionary<int, UserData>());
            queue.TaskQueue.Add(new InjectionItem { ItemType = WelvatorEntityType.Activity, DataItem = activity });
            // The activity's ParentID 20 matches no deliverable in the data or the plan, so
            // Process inserts nothing.
            queue.Process(data, _plan.Tasks);

            Assert.Equal(new[] { "PMStage1", "PMGate1" }, _plan.Tasks.Cast<Task>().Select(t => CustomFieldHelper.GetTaskUsi(session, t)));
        }

        [Fact]
        public void DeletionQueueDeletesTheQueuedRowsOnly()
        {
            Settings.Default.StatusCodes = Settings.Default.EntityNames = string.Empty;
            MSProjectSession session = NewSession();
            AddTask(session, "Stage", "PMStage1", 1, CustomFieldHelper.BuildStageMiscData());
            // Summary at level 2 and deliverable at level 3 under the level 1 stage, the same
            // shape the injection queue builds.
            Task summary = AddTask(session, "Spec", "SummaryPMDeliverable1", 2, CustomFieldHelper.BuildDeliverableSummaryMiscData());
            Task deliverable = AddTask(session, "Spec", "PMDeliverable1", 3, CustomFieldHelper.BuildDeliverableMiscData(new DeliverableTaskData()));
            AddTask(session, "Gate", "PMGate1", 1, CustomFieldHelper.BuildGateMiscData());

            DeletionQueue queue = new DeletionQueue(session);
            queue.TaskQueue.Add(summary);
            queue.TaskQueue.Add(deliverable);
            // Only the two queued rows go; the stage and gate around them stay in their order.
            queue.Process();

            Assert.Equal(new[] { "PMStage1", "PMGate1" }, _plan.Tasks.Cast<Task>().Select(t => CustomFieldHelper.GetTaskUsi(session, t)));
        }
    }
}
