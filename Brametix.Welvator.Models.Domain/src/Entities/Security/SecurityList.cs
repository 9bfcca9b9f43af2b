/*
 * Describes a security list and its data as a tree: SecurityList holds table names, a name and
 * parameters, plus a list of SecurityListNode entries and a list of SecurityListLevel entries, and
 * each node carries its own ID, parent ID, level and child list. Every collection property is
 * created empty on first read, so callers can add to Nodes, Levels or Children without a null
 * check. All three classes are data contracts, and every property shown is a data member.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.ViewModels.Security;

namespace Brametix.Welvator.Models.Domain.Entities.Security
{
    [Serializable, DataContract]
    public class SecurityList
    {
        private List<SecurityListNode> _data;
        private List<SecurityListLevel> _levels;


        /// <summary>
        /// ID and IsActive are nullable, so null is a valid state distinct from 0 or false.
        /// </summary>
        [DataMember]
        public int? ID { get; set; }

        [DataMember]
        public bool? IsActive { get; set; }

        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Typed as object, so any value fits; with DataContractSerializer its runtime type must be
        /// a known type or serialization fails.
        /// </summary>
        [DataMember]
        public object Parameters { get; set; }

        [DataMember]
        public string PoolsTableName { get; set; }

        [DataMember]
        public string ProjectsTableName { get; set; }


        [DataMember]
        public string SystemName { get; set; }

        [DataMember]
        public string UsersTableName { get; set; }

        [DataMember]
        public string ValuesTableName { get; set; }


       
        /// <summary>
        /// Nodes is backed by _data, and because the getter fills a null field on demand, the list
        /// is non-null even after DataContractSerializer deserialization, which skips constructors,
        /// or after null is set.
        /// </summary>
        [DataMember]
        public List<SecurityListNode> Nodes
        {
            get
            {
                if (_data == null)
                {
                    _data = new List<SecurityListNode>();
                }
                return _data;
            }
            set
            {
                _data = value;
            }
        }

        /// <summary>
        /// Gets the levels. The levels are used to determine folder level information.
        /// </summary>
        [DataMember]
        public List<SecurityListLevel> Levels
        {
            get
            {
                if (_levels == null)
                {
                    _levels = new List<SecurityListLevel>();
                }
                return _levels;
            }
            set
            {
                _levels = value;
            }
        }
    }

    [Serializable, DataContract]
    public class SecurityListLevel
    {
        private int _levelID;
        private string _name;
        /// <summary>
        /// HasNodes is a stored flag, not computed from any node list, so whoever fills the
        /// structure must keep it in step.
        /// </summary>
        private bool _hasNodes;

        /// <summary>
        /// Gets or sets the level ID. The LevelID is used to determine the level of the node in the hierarchy.
        /// </summary>
        [DataMember]
        public int LevelID
        {
            get
            {
                return _levelID;
            }
            set
            {
                _levelID = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the level. The name is optional, but is used to display the level in the user interface.
        /// </summary>
        [DataMember]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Gets or sets if there are nodes, at this level, in the structure.  
        /// </summary>
        [DataMember]
        public bool HasNodes
        {
            get
            {
                return _hasNodes;
            }
            set
            {
                _hasNodes = value;
            }
        }
    }

    [Serializable, DataContract]
    public class SecurityListNode
    {
        private string _name;
        /// <summary>
        /// ID and ParentID are nullable longs, so a node can be tied to its parent both by ParentID
        /// and by sitting in the parent's Children list; this class does not keep the two in sync.
        /// </summary>
        private long? _id;
        private long? _parentId;
        private bool? _isFolder;
        private bool? _canAccess;
        private List<SecurityListNode> _children;
        
       

        public SecurityListNode()
        {
        }

        [DataMember()]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        [DataMember()]
        public string SystemName { get; set; }

        /// <summary>
        /// Select, IsFolder and CanAccess are nullable bools, so each can be unset as well as true
        /// or false; Select and Level get explicit null initializers, the same as their defaults.
        /// </summary>
        [DataMember()]
        public bool? Select
        {
            get { return _select; }
            set { _select = value; }
        }
        private bool? _select = null;

        [DataMember()]
        public long? ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        [DataMember()]
        public long? ParentID
        {
            get
            {
                return _parentId;
            }
            set
            {
                _parentId = value;
            }
        }

        [DataMember()]
        public int? Level
        {
            get
            {
                return _level;
            }
            set
            {
                _level = value;
            }
        }
        private int? _level = null;

        [DataMember()]
        public bool? IsFolder
        {
            get
            {
                return _isFolder;
            }
            set
            {
                _isFolder = value;
            }
        }
        [DataMember()]
        public bool? CanAccess
        {
            get
            {
                return _canAccess;
            }
            set
            {
                _canAccess = value;
            }
        }


        /// <summary>
        /// Children is created empty on first read, so a leaf reads as an empty list rather than
        /// null and recursive walks over Children need no null check.
        /// </summary>
        [DataMember()]
        public List<SecurityListNode> Children
        {
            get
            {
                if (_children == null)
                {
                    _children = new List<SecurityListNode>();
                }
                return _children;
            }
            set
            {
                _children = value;
            }
        }
    }
}
