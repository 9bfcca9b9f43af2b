using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.ExtendedFields;
using Brametix.Welvator.Models.Domain.Entities.ResourcePlanning;
using Brametix.Welvator.Models.Domain.ViewModels.ResourcePlanning;
using Brametix.Welvator.Models.Domain.ViewModels.Security;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.ResourcePlanning
{
    /// <summary>
    /// Controls how data is queried and updated from the Pool Details Dialog
    /// </summary>
    public interface IPoolDetailsController : IUnknown
    {
        /// <summary>
        /// Adds new Pool to the database.
        /// </summary>
        /// <param name="pool">The pool.</param>
        /// <returns>Formula ID to add.</returns>
        int AddNewPool(Pool pool);

        /// <summary>
        /// Gets the pool details view model.
        /// </summary>
        /// <param name="poolID">The pool ID.</param>
        PoolDetailsViewModel GetPoolDetails(int poolID);

        /// <summary>
        /// Returns all ExtendedFields with their associated ExtendedFieldSelections of _PoolExtendedField
        /// </summary>        
        List<ExtendedField> GetPoolExtendedFields();

        /// <summary>
        /// Returns all ExtendedFields with their associated ExtendedFieldSelections from a given List<PoolSecurityListNodesTreeNode>
        /// </summary>   
        /// <param name="securityListNodeViews">List of PoolSecurityListNodesTreeNodes to return ExtendedFields for</param>
        List<ExtendedField> GetExtendedFieldsForSecurityLists(List<PoolSecurityListNodesViewModel> securityListNodeViews);

        /// <summary>
        /// Returns a PoolDetailsView object that contains a List<ExtendedField> for pools as well as a List<SecurityListTreeNode> to render security nodes.
        /// </summary>
        PoolDetailsViewModel GetPoolExtendedFieldsAndSecurityProfile();

        /// <summary>
        /// Updates the pool in the database.
        /// </summary>
        /// <param name="pool">The pool.</param>
        void UpdatePool(Pool pool);
    }
}
