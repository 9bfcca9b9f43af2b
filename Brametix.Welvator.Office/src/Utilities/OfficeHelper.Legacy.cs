using System;
using Interop.DsoFile;

namespace Brametix.Welvator.Office.Utilities
{
    public sealed partial class OfficeHelper
    {
        /// <summary>
        /// The property whose name matches without regard to case gets the value, or a new one is
        /// added. Nothing reaches the file until the caller saves.
        /// </summary>
        private static void SetCustomPropertyInternalLegacy(OleDocumentProperties dso, string propertyName, object propertyValue)
        {
            foreach (Interop.DsoFile.CustomProperty cp in dso.CustomProperties)
            {
                if (cp.Name != null && cp.Name.Equals(propertyName, StringComparison.OrdinalIgnoreCase))
                {
                    cp.Value = propertyValue;
                    return;
                }
            }

            dso.CustomProperties.Add(propertyName, ref propertyValue);
        }
    }
}
