using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.ExtendedFields;
using Brametix.Welvator.Models.Domain.ViewModels.ExtendedFields;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.ExtendedFields
{
    /// <summary>
    /// Controller for the extended field definitions. UpdateExtendedFields takes the whole edited
    /// list at once rather than one field at a time.
    /// </summary>
    public interface IExtendedFieldsController : IUnknown
    {
        /// <summary>
        /// Gets view model of extended fields
        /// </summary>
        ExtendedFieldsViewModel GetExtendedFields();

        /// <summary>
        /// Update list of extended fields
        /// </summary>
        void UpdateExtendedFields(List<ExtendedField> extendedFields);
    }
}
