using Brametix.Welvator.Models.Domain.ViewModels.ExtendedFields;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.ExtendedFields
{
    /// <summary>
    /// Defines an interface for controller which works with extended fields for user.
    /// </summary>
    public interface IMyProfileExtendedFieldsController : IUnknown
    {
        /// <summary>
        /// Gets extended fields for user.
        /// </summary>
        /// <returns>View model of extended fields.</returns>
        MyProfileExtendedFieldsViewModel GetMyProfileExtendedFields();
    }
}
