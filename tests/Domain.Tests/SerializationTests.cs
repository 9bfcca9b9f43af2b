/*
 * RoundTrip writes a value with DataContractSerializer into memory and reads a new instance back,
 * and each test then checks fields on the copy. The cases cover ElvabexID members, a property
 * typed as object that holds a list, a string-keyed dictionary, a computed flag, and collections
 * filled through methods rather than setters.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

using Brametix.Elvabex.Contracts;
using Brametix.Global.Utilities.IDs;
using Brametix.Welvator.Models.Domain.Entities.Base;
using Brametix.Welvator.Models.Domain.Entities.ExtendedFields;
using Brametix.Welvator.Models.Domain.Entities.Legacy;
using Brametix.Welvator.Models.Domain.Entities.ProcessModels;
using Assignment = Brametix.Welvator.Models.Domain.Entities.Projects.Assignment;
using Project = Brametix.Welvator.Models.Domain.Entities.Legacy.Project;
using Xunit;

namespace Domain.Tests
{
    /// <summary>
    /// Entities with ElvabexID members and the integration contracts go through the
    /// DataContractSerializer and come back equal.
    /// </summary>
    public class SerializationTests
    {
        /// <summary>
        /// The serializer is built for the declared type T, so the copy is read back as that same
        /// type.
        /// </summary>
        private static T RoundTrip<T>(T value)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                // The stream must be rewound, or ReadObject would start at the end of what was
                // just written.
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        [Fact]
        public void EntityWithElvabexIDsRoundTrips()
        {
            // Value holds a list of part states; after the trip it is cast back to that list type,
            // and the cast throws if another type came back.
            var preference = new UserPreference { UserID = new ElvabexID(42), PageID = "Home", ControlID = "Nav" };
            preference.Properties.Add(new UserPreferenceProperty
            {
                Name = "Parts",
                Type = UserPreferencePropertyType.SiteNavigationPartStateIList,
                Value = new List<SiteNavigationPartState> { new SiteNavigationPartState() }
            });

            var copy = RoundTrip(preference);

            Assert.Equal(new ElvabexID(42), copy.UserID);
            Assert.Equal("Nav", copy.ControlID);
            Assert.Single((IList<SiteNavigationPartState>)copy.Properties[0].Value);
        }

        [Fact]
        public void IntegrationContractRoundTrips()
        {
            var plan = new ProjectTaskData { ID = 7, Name = "Plan" };
            plan.Deliverables.Add("D1", new DeliverableTaskData { ID = 3, Name = "Design", UserID = 42, StatusCode = 2 });

            var copy = RoundTrip(plan);

            Assert.Equal(7, copy.ID);
            Assert.Equal("Design", copy.Deliverables["D1"].Name);
            Assert.Equal(2, copy.Deliverables["D1"].StatusCode);
            // Gates was never filled, yet it must come back empty rather than null.
            Assert.Empty(copy.Gates);
        }

        [Fact]
        public void EntitiesWithTypedValuesAndHiddenCollectionsRoundTrip()
        {
            Assert.Equal(1.5m, RoundTrip(new ExtendedField { DataTypeID = 2, NumberValue = 1.5m }).NumberValue);
            Assert.Equal(DataType.Number, RoundTrip(new NumberMetricValue(new ElvabexID(5), "Cost", 1.5)).Type);
            var assignment = new Assignment { Type = Assignment.AssignmentType.Activity, Deadline = new System.DateTime(2026, 1, 10), FinishDate = new System.DateTime(2026, 1, 12) };
            // The deadline falls two days before the finish date, so the computed flag holds on
            // the copy too.
            Assert.True(RoundTrip(assignment).DueDatePrecedesFinishDate);

            var deliverable = RoundTrip(new PMDeliverable("PMDeliverable1", "Design"));
            // AddActivity works on a deserialized deliverable, so its hidden collection exists
            // after reading.
            deliverable.AddActivity(new PMActivity("PMActivity1", "Draft"));
            deliverable.AddActivity(new PMActivity("PMActivity1", "Review"));
            // The second activity shares the first one's system name and replaces it, leaving
            // Review.
            Assert.Single(deliverable.Activities);
            Assert.Equal("Review", Assert.Single(RoundTrip(deliverable).ActivitiesList).Name);
            // Phases comes back empty, not null, for both the model and the legacy project.
            Assert.Empty(RoundTrip(new ProcessModel(new ElvabexID(1), "Model")).Phases);
            Assert.Empty(RoundTrip(new Project()).Phases);
        }
    }
}
