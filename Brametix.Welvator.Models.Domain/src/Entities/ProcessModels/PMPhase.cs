/*
 * Pairs a phase's stage and gate under one phase ID, serialized as a data contract.
 */
using System;
using System.Runtime.Serialization;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.ProcessModels
{
	[Serializable]
	[DataContract]
	public class PMPhase : EntityBase
	{
        #region Fields (2)
        
		private ElvabexID _id;
		private PMStage _stage;
		private PMGate _gate;
		#endregion Fields
		#region Constructors (2)

        public PMPhase()
        {
        }

		/// <summary>
		/// Stores the given references unchanged, so a null stage or gate is accepted.
		/// </summary>
		public PMPhase( ElvabexID id, PMStage stage, PMGate gate )
		{
			_id = id;
			_stage = stage;
			_gate = gate;
		}

        #endregion Constructors
        #region Properties (4)

        /// <summary>
        /// Has no DataMember attribute, so data contract serialization leaves it out. It is an int,
        /// unlike the ElvabexID keys beside it.
        /// </summary>
        public int ProcessModelId { get; set; }

        [DataMember]
		public ElvabexID ID
		{
			get { return _id; }
			set { _id = value; }
		}
		[DataMember]
		public PMStage Stage
		{
			get { return _stage; }
			set { _stage = value; }
		}
		[DataMember]
		public PMGate Gate
		{
			get { return _gate; }
			set { _gate = value; }
		}
		#endregion Properties
	}
}
