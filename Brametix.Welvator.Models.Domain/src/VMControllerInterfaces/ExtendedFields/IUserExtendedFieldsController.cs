using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.ExtendedFields;
using Brametix.Welvator.Models.Domain.ViewModels.ExtendedFields;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.ExtendedFields
{
    /// <summary>
    /// This interface provides access to the model for the Extended Fields module of the application.
    /// </summary>
    public interface IUserExtendedFieldsController : IUnknown
    {

        /// <summary>
        /// This function retrieves the extended fields for a given user
        /// </summary>
        /// <param name="userID">the ID of the user</param>
        /// <returns>the extended field collection for the user in the view model</returns>
        UserExtendedFieldsViewModel GetUserExtendedFields(int userID);

        /// <summary>
        /// This function updates the extended fields for a given user
        /// </summary>
        /// <param name="userID">the ID of the user</param>
        /// <param name="extendedFields">the list of extended fields with updated values</param>
        void UpdateUserExtendedFields(int userID, List<ExtendedField> extendedFields);
    }
}
