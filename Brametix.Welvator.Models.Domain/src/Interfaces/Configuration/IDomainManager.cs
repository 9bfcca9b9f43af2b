using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Assignments;
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Welvator.Models.Domain.Entities.Configuration;
using Brametix.Welvator.Models.Domain.Entities.Generic;

namespace Brametix.Welvator.Models.Domain.Interfaces.Configuration
{    
    /// <summary>
    /// Business contract with the same three members as IDomainDal and IDomainService; keep them
    /// aligned.
    /// </summary>
    public interface IDomainManager : IMsd, IUnknown
    {
        /// <summary>
        /// Get a list of the current assignment statuses
        /// </summary>
        /// <returns>Returns a list of the current assignment statuses</returns>
        IEnumerable<AssignmentStatus> GetAssignmentStatuses();

        /// <summary>
        /// Get the specified domain table.
        /// </summary>
        /// <param name="tableType">The domain table type to load.</param>
        /// <returns>All of the DomainTable entries.</returns>
        IEnumerable<DomainTableEntry> GetDomainData(DomainDataTables tableType);

        /// <summary>
        /// Get a dictionary of date format ids and their corresponding format
        /// </summary>
        /// <returns>A dictionary of date format ids and their corresponding format</returns>
        Dictionary<int, string> GetDomainDateFormats();
    }
}
