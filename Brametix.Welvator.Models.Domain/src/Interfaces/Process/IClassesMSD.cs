using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Classes;
using Brametix.Welvator.Models.Domain.Entities.Configuration;
using Brametix.Welvator.Models.Domain.Entities.Generic;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Global.Utilities.IDs;
using LinkType = Brametix.Welvator.Models.Domain.Entities.Classes.LinkType;

namespace Brametix.Welvator.Models.Domain.Interfaces.Process
{
    /// <summary>
    /// Data-access contract for project classes, their link types and their event reasons. Most
    /// members are obsolete in favour of ID-list lookups that callers then filter themselves. In
    /// GetClasses, each true flag removes more classes: those the current user cannot create
    /// projects in, those with no gate lineup, those the user lacks AccessControl on, inactive
    /// ones, and those not marked as planning. The flags are applied together, so setting several
    /// of them narrows the result further.
    /// </summary>
    public interface IClassesMSD : IMsd
    {
        /// <summary>
        /// Gets a collection of all the Project Types.
        /// </summary>
        /// <returns>A collection of Project Types.</returns>
        IEnumerable<DomainTableEntry> GetProcessTypes();

        /// <summary>
        /// Gets a class with the given ID or SystemName
        /// </summary>
        /// <param name="id">ID of Class to retrieve</param>
        /// <returns>Class</returns>
        [Obsolete("You should be using GetClasses(IEnumerable<int> classIds) and then filtering them to just what you need in the controller")]
        ElvabexClass GetClass(ElvabexID id);

        /// <summary>
        /// Gets all classes matching the filter options
        /// </summary>
        /// <param name="filterForMyProjects">If true, remove all classes that do not have CanCreateProjects assigned to the current user</param>
        /// <param name="filterForGateLineup">If true, remove all classes if there are no gate lineups attached for that class</param>
        /// <param name="filterForVisibility">If true, remove all classes where the current user does not have AccessControl permission in the WebRooms hierarchy</param>
        /// <param name="activeOnly">If true, filter out all inactive classes</param>
        /// <param name="showPlanning">If true, remove all classes that do not have IsPlanning set</param>
        /// <returns>List of matching classes</returns>
        [Obsolete("You should be using GetClasses(IEnumerable<int> classIds) and then filtering them to just what you need in the controller")]
        IEnumerable<ElvabexClass> GetClasses(bool filterForMyProjects, bool filterForGateLineup, bool filterForVisibility, bool activeOnly, bool showPlanning);

        /// <summary>
        /// Retrieves a list of link types 
        /// </summary>
        /// <param name="systemNames">The system names</param>
        /// <returns>Return a list of link types</returns>
        [Obsolete("You should be using GetLinkTypes(IEnumerable<int> linkTypeIds) and then filtering them to just what you need in the controller")]
        List<LinkType> GetLinkTypes(IEnumerable<string> systemNames);

        /// <summary>
        /// Retrieves a list of all possible gate decision event reasons for the given class ID
        /// </summary>
        /// <returns>Return a list of gate decision event reasons</returns>
        [Obsolete("You should be using GetEventReasons(IEnumerable<int> reasonIDs) and then filtering to what you need in the controller")]
        List<EventReason> GetGateDecisionEventReasons(int classID);

        /// <summary>
        /// Retrieves a list of all possible gate meeting date event reasons for the given class ID
        /// </summary>
        /// <returns>Return a list of gate decision date event reasons</returns>
        [Obsolete("You should be using GetEventReasons(IEnumerable<int> reasonIDs) and then filtering to what you need in the controller")]
        List<EventReason> GetGateMeetingDateEventReasons(int classID);

        /// <summary>
        /// Retrieves a list of event reason Ids for the given class based on the event IDs passed in
        /// </summary>
        /// <param name="classID">The class ID to look up event reasons for</param>
        /// <param name="eventIDs">The list of event reason Ids.</param>
        /// <returns>A list of event reason IDs for the given class.</returns>
        [Obsolete("Need a new arch call for getting IEnumerable<int> based on IEnumerable<int> classIds and IEnumerable<int> reasonIds")]
        IEnumerable<int> GetClassEventReasonIDs(int classID, IEnumerable<int> eventIDs);

        /// <summary>
        /// Gets a list of event reasons given a list of reason IDs
        /// </summary>
        /// <param name="reasonIDs">List of reason IDs</param>
        /// <returns>A list of event reasons</returns>
        IEnumerable<EventReason> GetEventReasons(IEnumerable<int> reasonIDs);
    }
}
