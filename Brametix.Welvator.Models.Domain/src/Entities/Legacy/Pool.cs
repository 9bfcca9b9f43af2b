using System;
using Brametix.Welvator.Models.Domain.Entities.Base;
using Brametix.Global.Utilities.IDs;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Represents a resource pool.
    /// </summary>
    [Serializable()]
    [DataContract]
    public class Pool : EntityBase
    {
        /// <summary>
        /// Creates a new instance of the resource pool class
        /// </summary>
        public Pool() : this(ElvabexID.Empty, null)
        {
        }

        /// <summary>
        /// Create a new instance of the resource pool class
        /// </summary>
        /// <param name="poolID">A class that represents the unique ID of this resource pool</param>
        public Pool(ElvabexID poolID) : this(poolID, null)
        {
        }

        private ElvabexID _id = ElvabexID.Empty;
        private string _name = string.Empty;
        /// <summary>
        /// Units is never set by a constructor and stays an empty string until assigned.
        /// </summary>
        private string _units = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="Pool"/> class with an ID and a name.
        /// </summary>
        public Pool(ElvabexID poolID, string name)
            : base()
        {
            // Set through the virtual properties, so an override in a subclass runs during
            // construction, before that subclass's own constructor body.
            ID = poolID;
            Name = name;
        }

        /// <summary>
        /// Gets and sets the unique identifier of the class.
        /// </summary>
        [DataMember]
        public virtual ElvabexID ID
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

        /// <summary>
        /// Gets and sets the pool's name.
        /// </summary>
        [DataMember]
        public virtual string Name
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
        /// Gets and sets the pool's unit.
        /// </summary>
        [DataMember]
        public virtual string Units
        {
            get
            {
                return _units;
            }
            set
            {
                _units = value;
            }
        }
    }
}
