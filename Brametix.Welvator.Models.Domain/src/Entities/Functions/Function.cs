/*
 * Holds one function record as a serializable data contract: a system name and display name, two
 * ElvabexID keys, an ordering number, active and deleted flags, and a list of users. Every
 * property reads and writes its backing field directly, with no validation or change tracking.
 */
using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Global.Utilities.IDs;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Functions
{
	[Serializable]
	[DataContract]
	public class Function : EntityBase
	{
		#region Fields (5)
		
		private string _systemName;
		private string _name;
		/// <summary>
		/// ElvabexID fields start null in both constructors.
		/// </summary>
		private ElvabexID _id;
		private ElvabexID _functionalAreaID;
		private int _order;
		private bool _isActive;
		private bool _isDeleted;
        /// <summary>
        /// Stays null until the Users setter assigns a list, because neither constructor creates
        /// one, so callers must check for null before adding users.
        /// </summary>
        private List<User> _users;

		#endregion Fields
		#region Constructors (2)

        public Function()
        {
        }
		/// <summary>
		/// Sets only the two names; Order stays 0 and both flags stay false until assigned.
		/// </summary>
		public Function(string systemName, string name)
		{
			_systemName = systemName;
			_name = name;
		}

        #endregion Constructors
        #region Properties (8)

        [DataMember]
		public string SystemName
		{
			get
			{
				return _systemName;
			}
			set
			{
				_systemName = value;
			}
		}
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
		[DataMember]
		public ElvabexID ID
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
		[DataMember]
		public ElvabexID FunctionalAreaID
		{
			get
			{
				return _functionalAreaID;
			}
			set
			{
				_functionalAreaID = value;
			}
		}
		[DataMember]
		public int Order
		{
			get
			{
				return _order;
			}
			set
			{
				_order = value;
			}
		}
		[DataMember]
		public bool IsActive
		{
			get
			{
				return _isActive;
			}
			set
			{
				_isActive = value;
			}
		}
		[DataMember]
		public bool IsDeleted
		{
			get
			{
				return _isDeleted;
			}
			set
			{
				_isDeleted = value;
			}
		}
		/// <summary>
		/// The setter stores the list reference itself, so later changes made through either
		/// reference show up on this object.
		/// </summary>
		[DataMember]
		public List<User> Users { get { return _users; } set { _users = value; } }
        #endregion Properties
    }
}
