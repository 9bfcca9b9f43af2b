namespace Brametix.Welvator.Models.Domain.Interfaces.ExtendedFields
{
	using System;
	using System.Collections.Generic;
	using Brametix.Welvator.Models.Domain.Entities.ExtendedFields;
	using Brametix.Global.Factories.Interfaces;
	using Brametix.Global.Models.Domain.Interfaces.Msd;

	/// <summary>
	/// Interface for Extended Fields
	/// </summary>
	public interface IExtendedFieldsMSD : IMsd, IUnknown, IDal
	{
		/// <summary>
		/// Gets the data driven extended field values by pools.
		/// </summary>
		/// <param name="extendedFieldID">The extended field ID.</param>
		/// <param name="poolIDs">The pool IDs.</param>
		/// <param name="isProjectMode">if set to <c>true</c> [is project mode].</param>
		/// <returns></returns>
		IEnumerable<string> GetDataDrivenExtendedFieldValuesByPools(int extendedFieldID, IEnumerable<int> poolIDs, bool isProjectMode);

		/// <summary>
		/// Gets the data driven extended field values by resources.
		/// </summary>
		/// <param name="extendedFieldID">The extended field ID.</param>
		/// <param name="resourceIDs">The resource IDs.</param>
		/// <param name="isProjectMode">if set to <c>true</c> [is project mode].</param>
		/// <returns></returns>
		IEnumerable<string> GetDataDrivenExtendedFieldValuesByResources(int extendedFieldID, IEnumerable<int> resourceIDs, bool isProjectMode);

		/// <summary>
		/// Gets all of the ExtendedFields.
		/// </summary>
		/// <returns>List of all ExtendedFields in the database.</returns>
		List<ExtendedField> GetExtendedFields();

		/// <summary>
		/// Gets a list of extended fields that are searchable for a specified object type
		/// </summary>
		/// <param name="objectTypeID">Id of the object type</param>
		/// <returns>Entities object containing ExtendedFields</returns>
		List<ExtendedField> GetSearchableExtendedFields(int objectTypeID);

		/// <summary>
		/// Updates the extended field.
		/// </summary>
		/// <param name="extendedField">The extended field.</param>
		void UpdateExtendedField(ExtendedField extendedField);

		/// <summary>
		/// Gets the Extended Field value for the Object and type
		/// </summary>
		/// <param name="objectID">Id of the object to get</param>
		/// <param name="objectTypeID">Type of object to get the value for</param>
		/// <param name="metricTypeIDs">Extended field IDs to retrieve</param>
		/// <returns>List of extended fields that match the value requirements</returns>
		List<ExtendedField> GetExtendedFieldValuesByType(int objectID, int objectTypeID, List<int> metricTypeIDs);

		/// <summary>
		/// Updates the extended field value.
		/// </summary>
		/// <param name="objectID">The object ID.</param>
		/// <param name="objectTypeID">The object type ID.</param>
		/// <param name="extendedField">The extended field.</param>
		void UpdateExtendedFieldValue(int objectID, int objectTypeID, ExtendedField extendedField);
	}
}
