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
    /// Business-layer contract for classes; it mirrors the DAL calls but updates carry the names of
    /// changed properties.
    /// </summary>
    public interface IClassesManager : IMsd, IUnknown
    {
        /// <summary>
        /// gets the list of existing event reasons for a class from IX_EVENT
        /// </summary>
        /// <param name="classID">Class ID</param>
        /// <param name="eventIDs">event IDs (e.g. EventID.GateDecision, EventID.GateMeeting)</param>
        /// <returns>list of Event Reasons</returns>
        [System.Obsolete("You should be using GetEventReasons(IEnumerable<int> reasonIDs) and then filtering to what you need in the controller")]
        IEnumerable<int> GetClassEventReasonIDs(int classID, IEnumerable<int> eventIDs);

        /// <summary>
        /// gets the list of existing event reasons for a class from IX_Reason by reason code instead of System Name
        /// </summary>
        /// <param name="reasonCodes"></param>
        /// <returns>list of Event Reasons</returns>
        [System.Obsolete("You should be using GetEventReasons(IEnumerable<int> reasonIDs) and then filtering to what you need in the controller")]
        IEnumerable<EventReason> GetEventReasons(IEnumerable<int> reasonCodes);
        /// <summary>
        /// Only the manager, service and DAL declare AddClass; all three take the same Class
        /// entity.
        /// </summary>
        void AddClass(Class cls);
        /// <summary>
        /// changedProperties names the properties edited on cls, so an update can be limited to
        /// those.
        /// </summary>
        void UpdateClass(Class cls, IEnumerable<string> changedProperties);
        /// <summary>
        /// Gets a Class by Id.  This method includes the LastModifyDate and LastModifiedBy properties as well.  If you do not need those properties those you should use GetClasses(List[int] classIds) instead as it is faster.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Class GetClass(int id);
        /// <summary>
        /// Gets Classes by Id.  This method does not return the LastModifyDate and LastModifiedBy properties.  If you need those properties you should use GetClass(id) instead.
        /// </summary>
        /// <param name="classIds"></param>
        /// <returns></returns>
        IEnumerable<Class> GetClasses(IEnumerable<int> classIds = null);
        /// <summary>
        /// Process types come back as generic domain table entries, not a dedicated entity.
        /// </summary>
        IEnumerable<DomainTableEntry> GetProcessTypes();



        //DEPRECATED

        [System.Obsolete("You should be using GetClasses(IEnumerable<int> classIds) and then filtering them to just what you need in the controller")]
        IEnumerable<ElvabexClass> GetClasses(bool filterForMyProjects, bool filterForGateLineup, bool filterForVisibility,
            bool activeOnly, bool showPlanning, bool includeDeleted = false);

        /// <summary>
        /// Same system-name lookup as the DAL; the obsolete message names an id-based overload this
        /// interface does not declare.
        /// </summary>
        [System.Obsolete("You should be using GetLinkTypes(IEnumerable<int> linkTypeIds) and then filtering them to just what you need in the controller")]
        List<LinkType> GetLinkTypes(IEnumerable<string> systemNames);

        /// <summary>
        /// Unlike the DAL, here the id-based GetEventReasons is itself marked obsolete, so the
        /// message's suggested replacement also warns.
        /// </summary>
        [System.Obsolete("You should be using GetEventReasons(IEnumerable<int> reasonIDs) and then filtering to what you need in the controller")]
        List<EventReason> GetGateDecisionEventReasons(int classID);

        /// <summary>
        /// Gate meeting date reasons per class; same obsolete path as the gate decision reasons.
        /// </summary>
        [System.Obsolete("You should be using GetEventReasons(IEnumerable<int> reasonIDs) and then filtering to what you need in the controller")]
        List<EventReason> GetGateMeetingDateEventReasons(int classID);
    }
}
