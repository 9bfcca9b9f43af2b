/*
 * Pairs one related document with a list of document versions for serialization; unlike the
 * process model view models it does not derive from EntityBase.
 */
using Brametix.Welvator.Models.Domain.Entities.Documents;
using Brametix.Welvator.Models.Domain.Entities.FileStore;
using Brametix.Welvator.Models.Domain.Entities.Legacy;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.ViewModels.Projects
{
    [DataContract, Serializable]
    public class RelatedDocumentDetailsViewModel
    {
        /// <summary>
        /// Sets nothing, so both members start null, and looping over Versions before it is
        /// assigned throws a NullReferenceException.
        /// </summary>
        public RelatedDocumentDetailsViewModel()
        {

        }

        private RelatedDocument _relatedDocument;
        [DataMember]
        public RelatedDocument RelatedDocument
        {
            get { return _relatedDocument; }
            set { _relatedDocument = value; }
        }

        private List<DocumentVersion> _versions;
        [DataMember]
        public List<DocumentVersion> Versions
        {
            get { return _versions; }
            set { _versions = value; }
        }

    }
}
