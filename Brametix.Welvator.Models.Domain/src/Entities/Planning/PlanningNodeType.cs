/*
 * Describes a kind of planning node: a nullable ID and model ID, names, color and shape, event
 * metadata, and untyped collections of metrics and matrices. EnsureID lets callers reject a type
 * that has no ID yet.
 */
using System;
using System.Collections.Generic;

namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
	[Serializable]
	public class PlanningNodeType : EntityBase
	{
		public PlanningNodeType()
		{
		}

		#region Properties
		private Nullable<int> _id;
		public Nullable<int> ID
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
		private Nullable<int> _ModelID;
		public Nullable<int> ModelID
		{
			get
			{
				return _ModelID;
			}
			set
			{
				_ModelID = value;
			}
		}
		private string _name;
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
		private string _systemName;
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
		private string _color;
		public string Color
		{
			get
			{
				return _color;
			}
			set
			{
				_color = value;
			}
		}
		public string Shape { get; set; }
		public Nullable<bool> IsEventMetadata { get; set; }
		public Nullable<int> EventId { get; set; }
		
		/// <summary>
		/// Metrics and Matrices are typed as sequences of object, so consumers must cast each
		/// element; both stay null until set.
		/// </summary>
		private IEnumerable<object> _metrics;
		public IEnumerable<object> Metrics
		{
			get { return _metrics; }
			set { _metrics = value; }
		}

		private IEnumerable<object> _matrices;
		public IEnumerable<object> Matrices
		{
			get { return _matrices; }
			set { _matrices = value; }
		}
		#endregion
		#region Methods
		/// <summary>
		/// Throws BrametixException when ID is null, so a type without an ID fails before anything
		/// relies on its key.
		/// </summary>
		public void EnsureID()
		{
			if (!_id.HasValue)
				throw new Global.Models.Domain.Exceptions.BrametixException("Planning node type ID is not set.");
		}
		#endregion
	}
}
