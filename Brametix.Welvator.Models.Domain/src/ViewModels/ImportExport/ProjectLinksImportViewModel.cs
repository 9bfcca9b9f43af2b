/*
 * Holds a string-to-string map of reference tables for a project links import; no constructor sets
 * it, so ReferenceTables is null until assigned, and the setter keeps the caller's dictionary
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities;

namespace Brametix.Welvator.Models.Domain.ViewModels.ImportExport
{
    [Serializable]
    [DataContract]
    public class ProjectLinksImportViewModel : EntityBase
    {
        private IDictionary<string,string> _referenceTables;

        [DataMember]
        public IDictionary<string, string> ReferenceTables
        {
            get { return _referenceTables; }
            set { _referenceTables = value; }
        }
    }
}
