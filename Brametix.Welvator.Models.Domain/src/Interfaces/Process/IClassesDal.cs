using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Classes;
using Brametix.Welvator.Models.Domain.Entities.Configuration;
using Brametix.Welvator.Models.Domain.Entities.Generic;
using Brametix.Welvator.Models.Domain.Entities.Process;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using LinkType = Brametix.Welvator.Models.Domain.Entities.Classes.LinkType;

namespace Brametix.Welvator.Models.Domain.Interfaces.Process
{
    /// <summary>
    /// Data-access contract for classes, process types and the event reasons and link types tied to
    /// classes.
    /// </summary>
    public interface IClassesDal : IDal, IUnknown
    {
        /// <summary>
        /// Fetches classes by id, and is the call the obsolete filtered overloads below point
        /// callers to.
        /// </summary>
        IEnumerable<Class> GetClasses(IEnumerable<int> classIds);
        void AddClass(Class cls);
        /// <summary>
        /// Takes only the class, so there is no changed-property list at this layer unlike the
        /// manager and service.
        /// </summary>
        void UpdateClass(Class cls);
        IEnumerable<DomainTableEntry> GetProcessTypes();
        /// <summary>
        /// gets the list of existing event reasons for a class from IX_EVENT
        /// </summary>
        /// <param name="classID">Class ID</param>
        /// <param name="eventIDs">event IDs (e.g. EventID.GateDecision, EventID.GateMeeting)</param>
        /// <returns>list of Event Reasons</returns>
        [System.Obsolete("Need a new arch call for getting IEnumerable<int> based on IEnumerable<int> classIds and IEnumerable<int> reasonIds")]
        IEnumerable<int> GetClassEventReasonIDs(int classID, IEnumerable<int> eventIDs);



        //DEPRECATED


        [System.Obsolete("You should be using GetClasses(IEnumerable<int> classIds) and then filtering them to just what you need in the controller")]
        IEnumerable<ElvabexClass> GetClasses(bool filterForMyProjects, bool filterForGateLineup, bool filterForVisibility, bool activeOnly, bool showPlanning, bool includeDeleted);

        /// <summary>
        /// Takes link-type system names, not ids; the obsolete message points to an id-based
        /// overload that is not declared here.
        /// </summary>
        [System.Obsolete("You should be using GetLinkTypes(IEnumerable<int> linkTypeIds) and then filtering them to just what you need in the controller")]
        List<LinkType> GetLinkTypes(IEnumerable<string> systemNames);

        /// <summary>
        /// Per-class gate decision reasons; the obsolete message points to the id-based
        /// GetEventReasons below.
        /// </summary>
        [System.Obsolete("You should be using GetEventReasons(IEnumerable<int> reasonIDs) and then filtering to what you need in the controller")]
        List<EventReason> GetGateDecisionEventReasons(int classID);

        [System.Obsolete("You should be using GetEventReasons(IEnumerable<int> reasonIDs) and then filtering to what you need in the controller")]
        List<EventReason> GetGateMeetingDateEventReasons(int classID);

        /// <summary>
        /// gets the list of existing event reasons for a class from IX_Reason by reason code instead of System Name
        /// </summary>
        /// <param name="reasonIDs"></param>
        /// <returns>list of Event Reasons</returns>
        IEnumerable<EventReason> GetEventReasons(IEnumerable<int> reasonIDs);
    }
}
