/*
 * Holds the result of an import: QuickGrids grouped under string keys, plus messages that each tie
 * an entity type and system name to a text and a message type. ImportViewModel is the mutable
 * container passed around, while ImportMessage is a read-only record whose four values are fixed
 * by its constructor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities;
using Brametix.Welvator.Models.Domain.Entities.Process;
using Brametix.Welvator.Models.Domain.Entities.QuickGrids;

namespace Brametix.Welvator.Models.Domain.ViewModels.ImportExport
{
    [DataContract, Serializable]
    public class ImportViewModel : EntityBase
    {
        #region Data Members

        /// <summary>
        /// The default string comparer is case-sensitive, so keys differing only in case form
        /// separate groups, and Add with an existing key throws.
        /// </summary>
        private Dictionary<string, List<QuickGrid>> _tree = new Dictionary<string, List<QuickGrid>>();
        [DataMember]
        public Dictionary<string, List<QuickGrid>> Tree
        {
            get { return _tree; }
            set { _tree = value; }
        }

        /// <summary>
        /// Has no DataMember attribute, so DataContract serialization leaves the messages out and
        /// only Tree travels with the model.
        /// </summary>
        private List<ImportMessage> _importMessages = new List<ImportMessage>();
        public List<ImportMessage> ImportMessages
        {
            get
            {
                return _importMessages;
            }
            set
            {
                _importMessages = value;
            }
        }

        #endregion

        #region Constructors

        public ImportViewModel() : base()
        {
        }

        #endregion
    }

    /// <summary>
    /// Carries no DataContract or Serializable attribute and has no setters, so a message cannot be
    /// edited after it is built.
    /// </summary>
    public class ImportMessage
    {
        #region Declarations

        private ImportEntityType _entityType;
        private string _systemName;
        private string _message;
        private ImportMessageType _messageType;
        #endregion

        #region Constructors

        public ImportMessage(ImportEntityType EntityType, string SystemName, string Message, ImportMessageType MessageType)
        {
            _entityType = EntityType;
            _systemName = SystemName;
            _message = Message;
            _messageType = MessageType;
        }

        #endregion

        #region Properties

        public ImportEntityType EntityType
        {
            get { return _entityType; }
        }

        public string SystemName
        {
            get { return _systemName; }
        }

        public string Message
        {
            get { return _message; }
        }

        public ImportMessageType MessageType
        {
            get { return _messageType; }
        }

        #endregion
    }
}
