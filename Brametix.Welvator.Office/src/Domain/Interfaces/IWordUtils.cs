/*
 * Declares what a Word helper exposes over an Aspose.Words Document: custom-property reads and
 * writes, and saving. OfficeUtils treats a null Document as a failed load and drops the helper.
 */
using System.Collections.Generic;
using Aspose.Words;

namespace Brametix.Welvator.Office.Domain.Interfaces
{
    /// <summary>
    /// Interface for interaction with WordUtils object.
    /// </summary>
    public interface IWordUtils
    {
        #region Properties
        Document Document { get; }
        #endregion

        #region Methods
        object GetCustomProperty(string propertyName);

        void Save();

        void SetCustomProperties(Dictionary<string, object> customProperties);

        void SetCustomProperty(string propertyName, object propertyValue);
        #endregion
    }
}
