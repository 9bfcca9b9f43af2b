/*
 * Declares custom-property reads and writes and Save for a Project helper; unlike the other
 * helpers, it exposes no loaded document object to check.
 */
using System.Collections.Generic;

namespace Brametix.Welvator.Office.Domain.Interfaces
{
    /// <summary>
    /// Interface for interaction with ProjectUtils object.
    /// </summary>
    public interface IProjectUtils
    {
        #region Methods
        object GetCustomProperty(string propertyName);

        void Save();

        void SetCustomProperties(Dictionary<string, object> customProperties);

        void SetCustomProperty(string propertyName, object propertyValue);
        #endregion
    }
}
