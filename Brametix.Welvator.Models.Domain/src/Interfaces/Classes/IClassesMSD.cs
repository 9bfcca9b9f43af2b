/*
 * Declares data access for classes: one class by ElvabexID, many classes under five filter flags,
 * link types by system name, and the event reasons for gate decisions and gate meeting dates.
 */
using System.Collections.Generic;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Interfaces.Classes
{
    public interface IClassesMSD : IMsd, IDal
    {
        Entities.Classes.ElvabexClass GetClass(ElvabexID id);
        IEnumerable<Entities.Classes.ElvabexClass> GetClasses(bool filterForMyProjects, bool filterForGateLineup, bool filterForVisibility, bool activeOnly, bool showPlanning);
        List<Entities.Classes.LinkType> GetLinkTypes(IEnumerable<string> systemNames);
        /// <summary>
        /// The two reason lookups take a plain int class ID, not the ElvabexID that GetClass takes.
        /// </summary>
        List<Entities.Classes.EventReason> GetGateDecisionEventReasons(int classID);
        List<Entities.Classes.EventReason> GetGateMeetingDateEventReasons(int classID);
    }
}
