/*
 * Declares the service contract for extended fields, which has the same reads, definition update
 * and bulk value update as the manager contract. In place of the manager's obsolete per-object
 * list update, it keeps the obsolete single-field UpdateExtendedFieldValue that the data-access
 * contract also declares.
 */
namespace Brametix.Welvator.Models.Domain.Interfaces.ExtendedFields
{
  using System;
  using System.Collections.Generic;
  using Brametix.Welvator.Models.Domain.Entities.ExtendedFields;
  using Brametix.Welvator.Models.Domain.Entities.Security;
  using Brametix.Global.Models.Domain.Interfaces.Msd;

  public interface IExtendedFieldsService : IMsd
  {
    List<ExtendedField> GetExtendedFields(int objectTypeID);

    IEnumerable<ExtendedFieldValue> GetExtendedFieldValues(int objectTypeId, IEnumerable<int> objectIds,
      IEnumerable<int> extendedFieldIds);

    /// <summary>
    /// A nullable objectID lets a caller ask by object type alone, and includeListOptions is passed
    /// on per call.
    /// </summary>
    List<ExtendedField> GetExtendedFieldValues(int? objectID, int objectTypeID, bool includeListOptions);

    /// <summary>
    /// The pool ID may be null here, while the data-access counterpart requires one.
    /// </summary>
    List<ExtendedField> GetExtendedFieldsForSecurityList(int? poolID, Dictionary<int, List<SecurityListNode>> securityListValues);

    IEnumerable<string> GetDataDrivenExtendedFieldValuesByPools(int extendedFieldID, IEnumerable<int> poolIDs, bool isProjectMode);

    IEnumerable<string> GetDataDrivenExtendedFieldValuesByResources(int extendedFieldID, IEnumerable<int> resourceIDs, bool isProjectMode);

    List<ExtendedField> GetExtendedFields();

    List<ExtendedField> GetSearchableExtendedFields(int objectTypeID);

    void UpdateExtendedField(ExtendedField extendedField);

    [Obsolete("Use the new UpdateExtendedFieldValues method unless reporting is required")]
    void UpdateExtendedFieldValue(int objectID, int objectTypeID, ExtendedField extendedField);

    void UpdateExtendedFieldValues(IEnumerable<ExtendedFieldValue> extendedFieldValues);
  }
}
