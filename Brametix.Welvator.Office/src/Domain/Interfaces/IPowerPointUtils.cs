/*
 * Declares what a PowerPoint helper exposes over an Aspose.Slides Presentation: custom-property
 * reads and writes, and saving. OfficeUtils treats a null Presentation as a failed load and drops
 * the helper.
 */
using System.Collections.Generic;
using Aspose.Slides;

namespace Brametix.Welvator.Office.Domain.Interfaces
{
    /// <summary>
    /// Interface for interaction with PowerPointUtils object.
    /// </summary>
    public interface IPowerPointUtils
    {
        #region Properties
        Presentation Presentation { get; }
        #endregion

        #region Methods
        object GetCustomProperty(string propertyName);

        void Save();

        void SetCustomProperties(Dictionary<string, object> customProperties);

        void SetCustomProperty(string propertyName, object propertyValue);
        #endregion
    }
}
