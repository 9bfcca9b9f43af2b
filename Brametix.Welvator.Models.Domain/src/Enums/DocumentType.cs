namespace Brametix.Welvator.Models.Domain.Enums
{
    using Brametix.Welvator.Models.Domain.Attributes;

    /// <summary>
    /// This simple enum properly provides the DocumentTypeID that is required to use the DocumentType table, since we only wish to look up the document types.
    /// </summary>
    [Javascript]
    public enum DocumentType
    {
        /// <summary>
        /// The values must match DocumentTypeID in the DocumentType table. None is -1 so that it
        /// does not collide with Template, which is 0.
        /// </summary>
        None = -1,
        Template= 0,
        Deliverable = 1,
        Activity = 2,
        RelatedDocument = 3,
        Document = RelatedDocument,
        RelatedFile = RelatedDocument,
        GateDocument = 4,
        ReferenceTable = 5,
        ScriptLibrary = 6,
        GlobalScriptLibrary = 7,
        NonWelvatorTask = 8,
        ExcelReport = 9
    }
}
