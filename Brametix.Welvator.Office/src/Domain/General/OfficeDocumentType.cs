using System;
using System.Collections.Generic;

namespace Brametix.Welvator.Office.Domain.General
{
    /// <summary>
    /// Enum for type of Microsoft Office document used with utilities.
    /// </summary>
    public enum OfficeDocumentType
    {
        /// <summary>
        /// Outlook is never detected from a path, so no instance opened by path gets this type.
        /// </summary>
        Outlook,
        Excel,
        Word,
        PowerPoint,
        Project
    }

    /// <summary>
    /// The dictionaries are never set in this code, so they stay null until something assigns them.
    /// </summary>
    internal class FileTypes
    {
        static internal Dictionary<string, int> GlobalDLLFiles;
        static internal Dictionary<string, int> RestrictedDLLFiles;
        static internal Dictionary<string, int> CmdLineUtilityFiles;
    }
}
