using Brametix.Welvator.Models.Domain.Entities.CustomEventing;
using Brametix.Global.Utilities.IDs;
using System.IO;

namespace Brametix.Welvator.Models.Domain.Interfaces.CustomEventing
{
    /// <summary> Interface for supporting custom events for documents. </summary>
    public interface IDocumentEvents
    {
        /// <summary> Gets the SaveEvent instance that contains the events to trigger before an EventDocument is Saved. </summary>
        /// <value> The before save event. </value>
        CustomEvent BeforeSave { get; }

        /// <summary> Gets the SaveEvent instance that contains the events to trigger after an EventDocument is Saved. </summary>
        /// <value> The after save event. </value>
        CustomEvent AfterSave { get; }

        /// <summary> Gets the RefreshEvent instance that contains the events to trigger before an EventDocument is Refreshed. </summary>
        /// <value> The before refresh event. </value>
        CustomEvent BeforeRefresh { get; }

        /// <summary> Gets the RefreshEvent instance that contains the events to trigger after an EventDocument is Refreshed. </summary>
        /// <value> The after refresh event. </value>
        CustomEvent AfterRefresh { get; }
    }

    /// <summary> Interface for implementing custom behavior before an EventDocument is Saved. </summary>
    public interface IDocumentSave
    {
        /// <summary> Method called before an EventDocument is Saved. </summary>
        /// <param name="projectID">   The project ID. </param>
        /// <param name="document">    The EventDocument that is about to be Saved. </param>
        /// <param name="fileStream">  The file stream containing the content for the EventDocument. </param>
        /// <param name="requestorID"> The User ID for the user performing the Save. </param>
        /// <returns> A CustomEventResponse describing the results of the custom BeforeSave. </returns>
        CustomEventResponse BeforeSave(ElvabexID projectID, EventDocument document, Stream fileStream, ElvabexID requestorID);

        /// <summary> Method called after an EventDocument is Saved. </summary>
        /// <param name="projectID">   The project ID. </param>
        /// <param name="document">    The EventDocument that was Saved. </param>
        /// <param name="requestorID"> The User ID for the user performing the Save. </param>
        void AfterSave(ElvabexID projectID, EventDocument document, ElvabexID requestorID);
    }

    /// <summary> Interface for implementing custom behavior before an EventDocument is Refreshed. </summary>
    public interface IDocumentRefresh
    {
        /// <summary> Method called before an EventDocument is Refreshed. </summary>
        /// <param name="projectID">   The project ID. </param>
        /// <param name="document">    The EventDocument that is about to be Refreshed. </param>
        /// <param name="fileStream">  The file stream containing the content for the EventDocument. </param>
        /// <param name="requestorID"> The User ID for the user performing the Refresh. </param>
        /// <returns> A CustomEventResponse describing the results of the custom BeforeRefresh. </returns>
        CustomEventResponse BeforeRefresh(ElvabexID projectID, EventDocument document, Stream fileStream, ElvabexID requestorID);

        /// <summary> Method called after an EventDocument is Refreshed. </summary>
        /// <param name="projectID">   The project ID. </param>
        /// <param name="document">    The EventDocument that was Refreshed. </param>
        /// <param name="requestorID"> The User ID for the user performing the Refresh. </param>
        void AfterRefresh(ElvabexID projectID, EventDocument document, ElvabexID requestorID);
    }
}
