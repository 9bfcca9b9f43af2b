/*
 * Gathers what a project's stages grid needs: the Stage, the functional areas offered, the status
 * choices, the rows as ProjectStagesRow items, the project name, which columns to show and which
 * grid actions are allowed. It holds values only, each property backed by its own field, and is
 * the object that ProjectStagesViewModel wraps. Column and action flags all start as true, so a
 * new composite shows every column and allows every action until a caller turns them off.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Welvator.Models.Domain.Entities.FileStore;
using Brametix.Welvator.Models.Domain.Entities.Functions;
using Brametix.Welvator.Models.Domain.Entities.Legacy;
using Brametix.Welvator.Models.Domain.Entities.Templates;
using Brametix.Welvator.Models.Domain.Entities;

namespace Brametix.Welvator.Models.Domain.ViewModels.Projects
{
    /// <summary>
    /// Only [DataMember] properties are serialized; when DataContractSerializer rebuilds an
    /// instance it skips field initializers, so any Show or Can flag missing from the data comes
    /// back false instead of true.
    /// </summary>
    [Serializable]
    [DataContract]
    public class StagesGridComposite : EntityBase
    {
        private Stage _stage;
        private List<FunctionalArea> _functionalArea;
        /// <summary>
        /// Grid-level status choices are DomainDataItem values, while each row keeps its own
        /// Statuses as string pairs; nothing here builds one from the other.
        /// </summary>
        private IEnumerable<DomainDataItem> _statuses;
        /// <summary>
        /// Rows is an IEnumerable stored by reference; a deferred sequence assigned here is run
        /// again on each enumeration.
        /// </summary>
        private IEnumerable<ProjectStagesRow> _rows;

        private string _projectName;
        private bool _showStatusColumn = true;
        private bool _showStartDateColumn = true;
        private bool _showDeadlineColumn = true;
        private bool _showFinishDateColumn = true;
        private bool _showFunctionColumn = true;
        private bool _showOwnerColumn = true;
        /// <summary>
        /// These grid-wide action flags are separate from the per-row CanUpdate flags in
        /// ProjectStagesRow; nothing here combines the two.
        /// </summary>
        private bool _canUpdate = true;
        private bool _canReset = true;
        private bool _canLock = true;
        private bool _canDownloadSelected = true;

        [DataMember]
        public Stage Stage
        {
            get { return _stage; }
            set { _stage = value; }
        }

        [DataMember]
        public List<FunctionalArea> FunctionalArea
        {
            get { return _functionalArea; }
            set { _functionalArea = value; }
        }

        [DataMember]
        public IEnumerable<DomainDataItem> Statuses
        {
            get { return _statuses; }
            set { _statuses = value; }
        }

        [DataMember]
        public IEnumerable<ProjectStagesRow> Rows
        {
            get { return _rows; }
            set { _rows = value; }
        }

        [DataMember]
        public string ProjectName
        {
            get { return _projectName; }
            set { _projectName = value; }
        }

        [DataMember]
        public bool ShowStatusColumn
        {
            get { return _showStatusColumn; }
            set { _showStatusColumn = value; }
        }

        [DataMember]
        public bool ShowStartDateColumn
        {
            get { return _showStartDateColumn; }
            set { _showStartDateColumn = value; }
        }

        [DataMember]
        public bool ShowDeadlineColumn
        {
            get { return _showDeadlineColumn; }
            set { _showDeadlineColumn = value; }
        }

        [DataMember]
        public bool ShowFinishDateColumn
        {
            get { return _showFinishDateColumn; }
            set { _showFinishDateColumn = value; }
        }

        [DataMember]
        public bool ShowFunctionColumn
        {
            get { return _showFunctionColumn; }
            set { _showFunctionColumn = value; }
        }

        [DataMember]
        public bool ShowOwnerColumn
        {
            get { return _showOwnerColumn; }
            set { _showOwnerColumn = value; }
        }

        [DataMember]
        public bool CanUpdate
        {
            get { return _canUpdate; }
            set { _canUpdate = value; }
        }

        [DataMember]
        public bool CanReset
        {
            get { return _canReset; }
            set { _canReset = value; }
        }

        [DataMember]
        public bool CanLock
        {
            get { return _canLock; }
            set { _canLock = value; }
        }

        [DataMember]
        public bool CanDownloadSelected
        {
            get { return _canDownloadSelected; }
            set { _canDownloadSelected = value; }
        }
    }
}
