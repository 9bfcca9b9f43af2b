/*
 * Holds one document attached to a gate: its own ID, its phase and template IDs, a name, an order,
 * a description and a version deletion flag, serialized as a data contract.
 */
using System;
using System.Runtime.Serialization;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.ProcessModels
{
	[Serializable]
	[DataContract]
	public class PMGateDocument : EntityBase
	{
        #region Fields (7)
        
		private ElvabexID _id;
		private ElvabexID _phaseID;
		/// <summary>
		/// Readonly, so only the two-argument constructor can set it. No property exposes it, so it
		/// is not part of the data contract.
		/// </summary>
		private readonly string _systemName;
		private string _name;
		private ElvabexID _templateID;
		private int _order;
		private string _description;
		private bool _allowVersionDeletion;
		#endregion Fields
		#region Constructors (2)

		public PMGateDocument( string systemName, string name )
		{
			_systemName = systemName;
			_name = name;
		}

	    /// <summary>
	    /// Leaves every field at its default; the readonly system name therefore stays null for the
	    /// lifetime of this object.
	    /// </summary>
	    public PMGateDocument()
	    {
	    }

	    #endregion Constructors
        #region Properties (7)

		[DataMember]
		public ElvabexID ID
		{
			get { return _id; }
			set { _id = value; }
		}
		[DataMember]
		public ElvabexID PhaseID
		{
			get { return _phaseID; }
			set { _phaseID = value; }
		}
		[DataMember]
		public string Name {
			get { return _name; }
			set { _name = value; }
		}
		[DataMember]
		public ElvabexID TemplateID
		{
			get { return _templateID; }
			set { _templateID = value; }
		}
		[DataMember]
		public int Order
		{
			get { return _order; }
			set { _order = value; }
		}
		[DataMember]
		public string Description
		{
			get { return _description; }
			set { _description = value; }
		}
		[DataMember]
		public bool AllowVersionDeletion
		{
			get { return _allowVersionDeletion; }
			set { _allowVersionDeletion = value; }
		}
        #endregion Properties
    }
}
