using Brametix.Welvator.Models.Domain.Entities.Templates;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Interfaces.Templates
{
    /// <summary>
    /// This model section provides all of the data access for the template parameters.
    /// </summary>
    public interface ITemplatesMSD : IMsd
    {
        /// <summary>
        /// This function gets a Template for a given Template ID.  
        /// </summary>
        /// <param name="id">Template ID</param>
        /// <returns>Template Entity</returns>
        Template GetTemplate(ElvabexID id);
    }
}
