/*
 * Plain mutable holder for the document an event concerns: its ID, type, optional version and file
 * name, with no validation and no defaults beyond the field defaults.
 */
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.CustomEventing
{
    public class EventDocument
    {
        #region Local Variables
        private ElvabexID _documentID;
        private DocumentType _documentType;
        /// <summary>
        /// Nullable, so it stays null until a caller sets a version.
        /// </summary>
        private int? _version;
        private string _filename;
        #endregion

        #region Public Properties

        public ElvabexID DocumentID
        {
            get { return _documentID; }
            set { _documentID = value; }
        }

        public DocumentType DocumentType
        {
            get { return _documentType; }
            set { _documentType = value; }
        }

        /// <summary>
        /// Version - Version of the Document
        /// </summary>
        public int? Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public string Filename
        {
            get { return _filename; }
            set { _filename = value; }
        }

        #endregion
    }
}
