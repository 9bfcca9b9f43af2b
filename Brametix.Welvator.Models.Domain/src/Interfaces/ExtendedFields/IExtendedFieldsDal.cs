/*
 * Declares the data-access contract for extended fields. It reads field definitions and the values
 * stored against an object ID and object type ID, lists values of data-driven fields across pools
 * or resources, and writes definitions and values, all keyed by plain integer IDs.
 */
namespace Brametix.Welvator.Models.Domain.Interfaces.ExtendedFields
{
  using System;
  using System.Collections.Generic;
  using Brametix.Welvator.Models.Domain.Entities.ExtendedFields;
  using Brametix.Global.Models.Domain.Interfaces.Msd;
  using Entities.Security;

  public interface IExtendedFieldsDal : IDal
  {
    /// <summary>
    /// objectID is nullable while objectTypeID is not, so a call can name only an object type.
    /// </summary>
    List<ExtendedField> GetExtendedFieldValues(int? objectID, int objectTypeID);

    IEnumerable<ExtendedFieldValue> GetExtendedFieldValues(int objectTypeId, IEnumerable<int> objectIds,
      IEnumerable<int> extendedFieldIds);

    /// <summary>
    /// Security lists arrive as integer lists keyed by int and the pool ID is required, whereas the
    /// manager and service contracts take a nullable pool ID and SecurityListNode lists.
    /// </summary>
    List<ExtendedField> GetExtendedFieldsForSecurityList(int poolID, Dictionary<int,
      List<int>> securityListValues);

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
