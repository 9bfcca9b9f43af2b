/*
 * Links a gatekeeper to a function and a user. It holds the user's ID and a User object, plus a
 * list of functional-area key/value string pairs, all serialized as data members.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.ProcessModels
{
	[Serializable]
	[DataContract]
	public class PMGatekeeper : EntityBase
	{
        #region Fields (5)
        
		private ElvabexID _id;
		private ElvabexID _functionID;
		private ElvabexID _userID;
		/// <summary>
		/// UserID and User are set independently; nothing here keeps User.ID in step with UserID.
		/// </summary>
		private User _user;
		/// <summary>
		/// Stays null until assigned, since the constructor does not create it.
		/// </summary>
		private List<KeyValuePair<string, string>> _functionalAreas;
		#endregion Fields
		#region Constructors (1)

		public PMGatekeeper()
		{
	    }

        #endregion Constructors
        #region Properties (5)

		[DataMember]
		public ElvabexID ID
		{
			get { return _id; }
			set { _id = value; }
		}
		[DataMember]
		public ElvabexID FunctionID
		{
			get { return _functionID; }
			set { _functionID = value; }
		}
		[DataMember]
		public ElvabexID UserID
		{
			get { return _userID; }
			set { _userID = value; }
		}
		[DataMember]
		public User User
		{
			get { return _user; }
			set { _user = value; }
		}
		[DataMember]
		public List<KeyValuePair<string, string>> FunctionalAreas
		{
			get { return _functionalAreas; }
			set { _functionalAreas = value; }
		}
		#endregion Properties
	}
}
