/*
 * Declares the business-layer contract for extended fields. It mirrors the data-access reads and
 * writes, but adds an includeListOptions flag to single-object value reads, an object type filter
 * on GetExtendedFields, and a nullable pool ID with SecurityListNode lists for security-list
 * lookups.
 */
namespace Brametix.Welvator.Models.Domain.Interfaces.ExtendedFields
{
  using System;
  using System.Collections.Generic;
  using Brametix.Welvator.Models.Domain.Entities.ExtendedFields;
  using Brametix.Welvator.Models.Domain.Entities.Security;
  using Brametix.Global.Models.Domain.Interfaces.Msd;

  public interface IExtendedFieldsManager : IMsd
  {
    /// <summary>
    /// Takes a whole field list for one object and type; UpdateExtendedFieldValues instead takes
    /// flat value records that can span objects.
    /// </summary>
    [Obsolete("Use ExtendedFieldsManager.UpdateExtendedFieldValues() instead")]
    void UpdateObjectExtendedFields(int objectID, int objectTypeID,
      List<ExtendedField> extendedFields);

    List<ExtendedField> GetExtendedFields(int objectTypeID);

    IEnumerable<ExtendedFieldValue> GetExtendedFieldValues(int objectTypeId, IEnumerable<int> objectIds,
      IEnumerable<int> extendedFieldIds);

    /// <summary>
    /// Differs from the data-access read of the same name only by the includeListOptions flag.
    /// </summary>
    List<ExtendedField> GetExtendedFieldValues(int? objectID, int objectTypeID, bool includeListOptions);

    List<ExtendedField> GetExtendedFieldsForSecurityList(int? poolID, Dictionary<int,
      List<SecurityListNode>> securityLists);

    IEnumerable<string> GetDataDrivenExtendedFieldValuesByPools(int extendedFieldID, IEnumerable<int> poolIDs, bool isProjectMode);

    IEnumerable<string> GetDataDrivenExtendedFieldValuesByResources(int extendedFieldID, IEnumerable<int> resourceIDs, bool isProjectMode);

    List<ExtendedField> GetExtendedFields();

    List<ExtendedField> GetSearchableExtendedFields(int objectTypeID);

    void UpdateExtendedField(ExtendedField extendedField);

    void UpdateExtendedFieldValues(IEnumerable<ExtendedFieldValue> extendedFieldValues);
  }
}
