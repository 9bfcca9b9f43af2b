/*
 * Prints the result of each of several domain features in turn. These are a data contract's
 * serialization round trip, an activity status permission check before and after the project
 * closes, a query keyword check, a where-clause expansion, both configured document save hooks, a
 * module flag and the document message of a matrix batch error. SaveHook supplies the two save
 * hook methods that the event section calls through CustomEvents.Invoke.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Security.Principal;
using System.Threading;

using Brametix.Elvabex.Contracts;
using Brametix.Global.Utilities.IDs;
using Brametix.Global.Utilities.Security;
using Brametix.Welvator.Models.Domain.Entities.CustomEventing;
using Brametix.Welvator.Models.Domain.Entities.Legacy;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Welvator.Models.Domain.Entities.Queries;
using Brametix.Welvator.Models.Domain.Features;
using Brametix.Welvator.Models.Domain.Helpers;
using Brametix.Welvator.Models.Domain.Interfaces.CustomEventing;
using Project = Brametix.Welvator.Models.Domain.Entities.Projects.Project;

namespace Domain.Example
{
    /// <summary>
    /// The document hook named in App.config.
    /// </summary>
    public class SaveHook : IDocumentSave
    {
        /// <summary>
        /// Ignores fileStream and requestorID and returns a response whose message names only the
        /// file and the project.
        /// </summary>
        public CustomEventResponse BeforeSave(ElvabexID projectID, EventDocument document, Stream fileStream, ElvabexID requestorID)
        {
            return new CustomEventResponse("checked " + document.Filename + " for project " + projectID);
        }

        /// <summary>
        /// Does no more than write the saved document's filename.
        /// </summary>
        public void AfterSave(ElvabexID projectID, EventDocument document, ElvabexID requestorID)
        {
            Console.WriteLine("after save: " + document.Filename);
        }
    }

    public static class Program
    {
        public static void Main()
        {
            // An integration contract through the DataContractSerializer.
            var plan = new ProjectTaskData { ID = 7, Name = "Plan" };
            // The key A1 is used again after deserialization to read this activity back.
            plan.Activities.Add("A1", new ActivityTaskData { ID = 3, Name = "Draft" });
            var serializer = new DataContractSerializer(typeof(ProjectTaskData));
            var stream = new MemoryStream();
            // WriteObject leaves the stream at its end, so Position goes back to 0 before
            // ReadObject; without that, the read would start at the end and find no data.
            serializer.WriteObject(stream, plan);
            stream.Position = 0;
            // This prints Draft only if the Activities dictionary survives the round trip.
            Console.WriteLine("contract: " + ((ProjectTaskData)serializer.ReadObject(stream)).Activities["A1"].Name);

            // The signed-in user 20 owns the activity of an open project led by user 10.
            Thread.CurrentPrincipal = new GenericPrincipal(new ElvabexIdentity("ann", new ElvabexID(20)), new string[0]);
            // The principal set above has ID 20, which matches the activity's owner, while the
            // team leader is 10. The check therefore sees the signed-in user as the owner but not
            // as the leader.
            var project = new Project { TeamLeaderID = 10 };
            var activity = new ProjectActivity { Owner = new Brametix.Welvator.Models.Domain.Entities.Users.User(new ElvabexID(20)) };
            // activity.Deliverable is passed as it is on a new ProjectActivity.
            Console.WriteLine("owner may edit status: " + ProjectSecurity.ActivityStatusIsEditable(project, new Stage(), activity.Deliverable, activity));
            // Only ProjectClosed changes between the two calls, so any difference in output comes
            // from the closed flag.
            project.ProjectClosed = true;
            Console.WriteLine("after closing: " + ProjectSecurity.ActivityStatusIsEditable(project, new Stage(), activity.Deliverable, activity));

            // Query guard and clauses.
            string query = "select name from RV_Projects where a = 1; drop table x";
            // query is passed by ref, so the method can change it. The text holds a second
            // statement after the semicolon.
            Console.WriteLine("query allowed: " + new QueryParseHelper().CheckProhibitedKeywords(ref query));
            var where = new WhereExpression { ValueIn = "$Metric:p:Cost$ > 10" };
            where.Init(null, "SQL");
            // ValueOut is read only after Init has run on the expression.
            Console.WriteLine("where: " + where.ValueOut());

            // The hooks from App.config.
            IDocumentEvents events = CustomEvents.Current.Document;
            var document = new EventDocument { Filename = "plan.mpp" };
            // The generic Invoke returns the hook's typed response. BeforeSave runs before
            // AfterSave, and both get the same project ID, document and requestor ID.
            Console.WriteLine(CustomEvents.Invoke<CustomEventResponse>(events.BeforeSave, new ElvabexID(7), document, Stream.Null, new ElvabexID(20)).Message);
            CustomEvents.Invoke(events.AfterSave, new ElvabexID(7), document, new ElvabexID(20));

            // No module key exists here; App.config holds the empty GUID.
            Console.WriteLine("RP module enabled: " + Modules.IsRPEnabled());

            // A batch save error as the smart document reports it.
            var error = new MatrixBatchError { MatrixName = "Budget", RowID = 2, SystemName = "Cost", BadValue = "x", ErrorCode = 3151 };
            // DocumentError is built from the batch error's fields set on the line above.
            Console.WriteLine("error: " + error.DocumentError.Message);
        }
    }
}
