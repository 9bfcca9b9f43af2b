using Brametix.Welvator.Models.Domain.Entities.Security;
using System;
using System.Collections.Generic;

namespace Brametix.Welvator.Models.Domain.ViewModels.Security
{
    /// <summary>
    /// Lowercase member names are kept as they are because they are the property names serialized
    /// for the tree control.
    /// </summary>
    [Serializable]
    public class SecurityListNodeViewModel
    {
        private string _title;
        private string _key;
        private bool? _select = null;
        private bool? _isFolder;
        private bool? _canAccess;
        private List<SecurityListNodeViewModel> _children;
        private int? _level;

        public SecurityListNodeViewModel()
        {
        }

        /// <summary>
        /// Copies the fields of a SecurityListNode. Children are not copied, so child nodes must be
        /// added separately.
        /// </summary>
        public SecurityListNodeViewModel(SecurityListNode node)
        {
            this.title = node.Name;
            // Key is the node ID rendered as a string.
            this.key = node.ID.ToString();
            this.systemName = node.SystemName;
            this.select = node.Select;
            this.isFolder = node.IsFolder;
            this.CanAccess = node.CanAccess;
            this.level = node.Level;
        }

        /// <summary>
        /// Title listed next to checkbox in list control.
        /// </summary>
        public string title
        {
            get { return this._title; }
            set { this._title = value; }
        }

        /// <summary>
        /// Unique identefier contains objectId::objectTypeId.
        /// </summary>
        public string key
        {
            get { return this._key; }
            set { this._key = value; }
        }

        /// <summary>
        /// Security layer value of "SystemName" property.
        /// </summary>
        public string systemName { get; set; }

        /// <summary>
        /// Value of the SecurityListValues.Value field.
        /// </summary>
        public bool? select
        {
            get { return this._select; }
            set { this._select = value; }
        }

        /// <summary>
        /// Folder nodes do not get saved to SecurityListValues.
        /// </summary>
        public bool? isFolder
        {
            get { return this._isFolder; }
            set { this._isFolder = value; }
        }

        public bool? CanAccess
        {
            get
            {
                return this._canAccess;
            }

            set
            {
                this._canAccess = value;
            }
        }

        /// <summary>
        /// Read-only and created on first access, so children is never null. Read-only also means a
        /// deserializer that needs a setter cannot assign it.
        /// </summary>
        public List<SecurityListNodeViewModel> children
        {
            get
            {
                if (this._children == null)
                {
                    this._children = new List<SecurityListNodeViewModel>();
                }
                return this._children;
            }
        }

        /// <summary>
        /// Tree depth of the element. Base level is 1.
        /// </summary>
        public int? level
        {
            get { return this._level; }
            set { this._level = value; }
        }

    }

    [Serializable]
    public class ObjectSecurityListValuesViewModel
    {
        private string _objectSecurityTableName;
        private List<string> _keyList;

        public ObjectSecurityListValuesViewModel()
        {
        }

        public int Id { get; set; }

        /// <summary>
        /// Name of the target table that would provide the security filtering functionality. Do not prepend db prefix.
        /// </summary>
        public string objectSecurityTableName
        {
            get { return this._objectSecurityTableName; }
            set { this._objectSecurityTableName = value; }
        }

        /// <summary>
        /// Created on first read, so the getter never returns null. The setter can still store
        /// null, which the next read replaces with an empty list.
        /// </summary>
        public List<string> keyList
        {
            get 
            {
                if (this._keyList == null)
                {
                    this._keyList = new List<string>();
                }

                return this._keyList; 
            }
            set { this._keyList = value; }
        }
    }

    [Serializable]
    public class ObjectSecurityListsViewModel
    {
        private List<ObjectSecurityListValuesViewModel> _keyLists;
        private int? _objectID = null;

        public ObjectSecurityListsViewModel()
        {
        }

        /// <summary>
        /// Value that will displayed as an "add" button in this list.
        /// If we are using add functionality for the lists this value should not be null.
        /// Can be used only for ObjectSecurityList. AddtionalCustomizationDataTable does not use this.
        /// </summary>
        public int? objectID
        {
            get { return this._objectID; }
            set { this._objectID = value; }
        }

        public List<ObjectSecurityListValuesViewModel> keyLists
        {
            get { return this._keyLists; }
            set { this._keyLists = value; }
        }
    }

    [Serializable]
    public class SecurityListViewModel
    {
        private int? _id = null;
        private string _name;
        private Parameters _parameters;
        private List<SecurityListNodeViewModel> _data;

        public SecurityListViewModel()
        {
        }

        /// <summary>
        /// list.ID.Value throws InvalidOperationException when the list has no ID. This constructor
        /// therefore requires a saved list.
        /// </summary>
        public SecurityListViewModel(SecurityList list)
        {
            this.id = list.ID.Value;
            this.name = list.Name;
            // Reading parameters creates a Parameters instance on first access, so these
            // assignments never hit null.
            this.parameters.usersTableName = list.UsersTableName;
            this.parameters.poolsTableName = list.PoolsTableName;
            this.parameters.projectsTableName = list.ProjectsTableName;
        }

        /// <summary>
        /// Security list unique identifier.
        /// </summary>
        public int? id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        /// <summary>
        /// The lookup name relates all actions and behavior to their appropriate object.
        /// </summary>
        public string name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        /// <summary>
        /// SecurityListViewModel tree parameters.
        /// </summary>
        public Parameters parameters
        {
            get
            {
                if (this._parameters == null)
                {
                    this._parameters = new Parameters();
                }

                return this._parameters;
            }
            set { this._parameters = value; }
        }

        /// <summary>
        /// Root node of a list of SecurityListNode.
        /// </summary>
        public List<SecurityListNodeViewModel> data
        {
            get
            {
                if (this._data == null)
                {
                    this._data = new List<SecurityListNodeViewModel>();
                }
                return this._data;
            }
            set { this._data = value; }
        }

    }

    /// <summary>
    /// Defaults apply to every new tree: multiselect on, expanded to level 2, selection mode 3,
    /// table names empty.
    /// </summary>
    [Serializable]
    public class Parameters
    {
        public bool required = false;
        public string selectedNodesElement = "";
        public string usersTableName = "";
        public string projectsTableName = "";
        public string poolsTableName = "";
        public string selectedNodesDelimiter = "";
        public bool multiselect = true;
        public int expandedLevel = 2;
        public int selectionMode = 3;
    }
}
