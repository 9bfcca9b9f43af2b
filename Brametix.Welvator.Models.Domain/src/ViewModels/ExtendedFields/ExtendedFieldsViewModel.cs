/*
 * Carries a record's extended fields to and from the view, sorted into six ExtendedField lists by
 * kind: list, multi-list, long string, date, number and string. It also carries an
 * ActiveDirectoryEnabled flag and a sequence of Query objects. Each property is a plain get/set
 * over its own backing field and is marked as a data member, so the whole object travels through
 * DataContract serialization as one unit. Nothing here checks which field lands in which list;
 * callers decide the sorting.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities;
using Brametix.Welvator.Models.Domain.Entities.ExtendedFields;
using Brametix.Welvator.Models.Domain.Entities.Queries;

namespace Brametix.Welvator.Models.Domain.ViewModels.ExtendedFields
{
    [Serializable]
    [DataContract]
    public class ExtendedFieldsViewModel : EntityBase
    {
        private bool _activeDirectoryEnabled;
        private List<ExtendedField> _extendedListFields;
        private List<ExtendedField> _extendedMultiListFields;
        private List<ExtendedField> _extendedLongStringFields;
        private List<ExtendedField> _extendedDateFields;
        private List<ExtendedField> _extendedNumberFields;
        private List<ExtendedField> _extendedStringFields;
        private IEnumerable<Query> _queries;

        /// <summary>
        /// Backed by a plain bool, so it reads false until a caller sets it.
        /// </summary>
        [DataMember]
        public bool ActiveDirectoryEnabled
        {
            get { return _activeDirectoryEnabled; }
            set { _activeDirectoryEnabled = value; }
        }

        /// <summary>
        /// Each list setter swaps the whole list reference, so code still holding the previous list
        /// no longer sees what this model exposes.
        /// </summary>
        [DataMember]
        public List<ExtendedField> ExtendedListFields
        {
            get { return _extendedListFields; }
            set { _extendedListFields = value; }
        }

        [DataMember]
        public List<ExtendedField> ExtendedMultiListFields
        {
            get { return _extendedMultiListFields; }
            set { _extendedMultiListFields = value; }
        }

        [DataMember]
        public List<ExtendedField> ExtendedLongStringFields
        {
            get { return _extendedLongStringFields; }
            set { _extendedLongStringFields = value; }
        }

        [DataMember]
        public List<ExtendedField> ExtendedDateFields
        {
            get { return _extendedDateFields; }
            set { _extendedDateFields = value; }
        }

        [DataMember]
        public List<ExtendedField> ExtendedNumberFields
        {
            get { return _extendedNumberFields; }
            set { _extendedNumberFields = value; }
        }

        [DataMember]
        public List<ExtendedField> ExtendedStringFields
        {
            get { return _extendedStringFields; }
            set { _extendedStringFields = value; }
        }

        /// <summary>
        /// Starts the list, long-string, date, number and string field lists and the query sequence
        /// empty, so a caller can append right after construction.
        /// </summary>
        public ExtendedFieldsViewModel()
        {
            _extendedListFields = new List<ExtendedField>();
            _extendedLongStringFields = new List<ExtendedField>();
            _extendedDateFields = new List<ExtendedField>();
            _extendedNumberFields = new List<ExtendedField>();
            _extendedStringFields = new List<ExtendedField>();
            _queries = new List<Query>();
        }

        /// <summary>
        /// Typed as IEnumerable, so a setter may hand in any sequence, including a lazy one; the
        /// getter returns exactly what was last assigned without copying it.
        /// </summary>
        [DataMember]
        public IEnumerable<Query> Queries
        {
            get { return _queries; }
            set { _queries = value; }
        }
    }
}
