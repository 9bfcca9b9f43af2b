/*
 * Runs the document events that CustomEvents registers, with SaveHook as the configured handler.
 * CustomEvents.Current.Document holds one delegate per event. CustomEvents.Invoke calls that
 * delegate with the event's arguments and returns the handler's result. It gives null for an event
 * with no handler, and it wraps a handler's exception in one that names the event.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Brametix.Global.Utilities.IDs;
using Brametix.Welvator.Models.Domain.Entities.CustomEventing;
using Brametix.Welvator.Models.Domain.Interfaces.CustomEventing;
using Xunit;

namespace Domain.Tests
{
    /// <summary>
    /// The save hook App.config names for the document events. It implements only IDocumentSave,
    /// so the refresh event configured with it is not registered.
    /// </summary>
    public class SaveHook : IDocumentSave
    {
        /// <summary>
        /// The list is static and never cleared, so entries add up across tests; the test therefore
        /// checks it with Contains.
        /// </summary>
        public static readonly List<string> Saved = new List<string>();

        public CustomEventResponse BeforeSave(ElvabexID projectID, EventDocument document, Stream fileStream, ElvabexID requestorID)
        {
            // An empty project ID is the failure path that HandlerFailureIsWrappedWithTheEventName
            // uses.
            if (projectID == ElvabexID.Empty)
            {
                throw new InvalidOperationException("No project.");
            }

            // plan.mpp gives "Checked plan.mpp" and is not cancelled; a.tmp ends in .tmp and is
            // cancelled.
            return new CustomEventResponse("Checked " + document.Filename, document.Filename.EndsWith(".tmp"));
        }

        public void AfterSave(ElvabexID projectID, EventDocument document, ElvabexID requestorID)
        {
            Saved.Add(projectID + ":" + document.Filename);
        }
    }

    /// <summary>
    /// CustomEvents registers the handlers named in the brametixCustomEvents section and
    /// raises them.
    /// </summary>
    public class CustomEventsTests
    {
        private static readonly EventDocument Plan = new EventDocument { Filename = "plan.mpp" };

        [Fact]
        public void ConfiguredSaveHandlerIsRaised()
        {
            IDocumentEvents events = CustomEvents.Current.Document;

            CustomEventResponse response = CustomEvents.Invoke<CustomEventResponse>(events.BeforeSave, new ElvabexID(5), Plan, Stream.Null, new ElvabexID(42));
            CustomEvents.Invoke(events.AfterSave, new ElvabexID(5), Plan, new ElvabexID(42));

            Assert.Equal("Checked plan.mpp", response.Message);
            Assert.False(response.Cancelled);
            Assert.True(CustomEvents.Invoke<CustomEventResponse>(events.BeforeSave, new ElvabexID(5), new EventDocument { Filename = "a.tmp" }, Stream.Null, new ElvabexID(42)).Cancelled);
            Assert.Contains("5:plan.mpp", SaveHook.Saved);
        }

        [Fact]
        public void DisabledOrMismatchedEventsAreNotRegistered()
        {
            Assert.Null(CustomEvents.Current.Document.BeforeRefresh);
            Assert.Null(CustomEvents.Current.Document.AfterRefresh);
            // Invoking an event that has no handler gives null instead of throwing.
            Assert.Null(CustomEvents.Invoke<CustomEventResponse>(CustomEvents.Current.Document.AfterRefresh, new ElvabexID(5), Plan, new ElvabexID(42)));
        }

        [Fact]
        public void HandlerFailureIsWrappedWithTheEventName()
        {
            // The wrapper type is matched by its name only; GetBaseException walks to the
            // innermost exception, which is the InvalidOperationException SaveHook throws for the
            // empty ID.
            Exception error = Assert.ThrowsAny<Exception>(() => CustomEvents.Invoke<CustomEventResponse>(CustomEvents.Current.Document.BeforeSave, ElvabexID.Empty, Plan, Stream.Null, new ElvabexID(42)));

            Assert.Equal("CustomEventException", error.GetType().Name);
            Assert.Contains("BeforeDocumentSave", error.Message);
            Assert.IsType<InvalidOperationException>(error.GetBaseException());
        }
    }
}
