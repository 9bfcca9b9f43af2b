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
    /// Service-layer contract for classes, matching the manager's shapes for add and update.
    /// </summary>
    public interface IClassesService : IMsd, IUnknown
    {
        /// <summary>
        /// No default for classIds here, unlike the manager, so callers must pass the ids.
        /// </summary>
        IEnumerable<Class> GetClasses(IEnumerable<int> classIds);

        void AddClass(Class cls);

        /// <summary>
        /// changedProperties names the properties edited on cls, as on the manager.
        /// </summary>
        void UpdateClass(Class cls, IEnumerable<string> changedProperties);

        /// <summary>
        /// Same generic domain table entries the DAL and manager return.
        /// </summary>
        IEnumerable<DomainTableEntry> GetProcessTypes();



        //DEPRECATED


        [System.Obsolete("You should be using GetClasses(IEnumerable<int> classIds) and then filtering them to just what you need in the controller")]
        IEnumerable<ElvabexClass> GetClasses(bool filterForMyProjects, bool filterForGateLineup, 
            bool filterForVisibility, bool activeOnly,
            bool showPlanning, bool includeDeleted);

        /// <summary>
        /// Link types by system name; id-based overload named in the message is not declared here.
        /// </summary>
        [System.Obsolete("You should be using GetLinkTypes(IEnumerable<int> linkTypeIds) and then filtering them to just what you need in the controller")]
        List<LinkType> GetLinkTypes(IEnumerable<string> systemNames);

        /// <summary>
        /// Gate decision reasons per class; GetEventReasons below is the non-obsolete way on this
        /// interface.
        /// </summary>
        [System.Obsolete("You should be using GetEventReasons(IEnumerable<int> reasonIDs) and then filtering to what you need in the controller")]
        List<EventReason> GetGateDecisionEventReasons(int classID);

        /// <summary>
        /// Gate meeting date reasons per class, same replacement as above.
        /// </summary>
        [System.Obsolete("You should be using GetEventReasons(IEnumerable<int> reasonIDs) and then filtering to what you need in the controller")]
        List<EventReason> GetGateMeetingDateEventReasons(int classID);

        /// <summary>
        /// gets the list of existing event reasons for a class from IX_EVENT
        /// </summary>
        /// <param name="classID">Class ID</param>
        /// <param name="eventIDs">event IDs (e.g. EventID.GateDecision, EventID.GateMeeting)</param>
        /// <returns>list of Event Reasons</returns>
        [System.Obsolete("Need a new arch call for getting IEnumerable<int> based on IEnumerable<int> classIds and IEnumerable<int> reasonIds")]
        IEnumerable<int> GetClassEventReasonIDs(int classID, IEnumerable<int> eventIDs);

        /// <summary>
        /// gets the list of existing event reasons for a class from IX_Reason by reason code instead of System Name
        /// </summary>
        /// <param name="reasonIDs"></param>
        /// <returns>list of Event Reasons</returns>
        IEnumerable<EventReason> GetEventReasons(IEnumerable<int> reasonIDs);
    }
}
