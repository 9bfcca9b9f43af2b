namespace Brametix.Welvator.Models.Domain.ViewModels.Matrices
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	using Brametix.Welvator.Models.Domain.Entities;
	using Brametix.Welvator.Models.Domain.Entities.Matrices;

	/// <summary>
	/// Entity to store Matrix and related information in a single class
	/// </summary>
	[Serializable]
	[DataContract]
	public class MatricesViewModel : EntityBase
	{
		private IEnumerable<Matrix> _matrices;

		private IEnumerable<KeyValuePair<int, string>> _groupNames;

		/// <summary>
		/// TotalCount is set independently of Matrices, so it can be a total across pages while
		/// Matrices holds only one page.
		/// </summary>
		private int _count;
		
		/// <summary>
		/// Matrices
		/// </summary>
		[DataMember]
		public IEnumerable<Matrix> Matrices
		{
			get { return _matrices; }
			set { _matrices = value; }
		}

		/// <summary>
		/// List of all groups for all data item types
		/// </summary>
		[DataMember]
		public IEnumerable<KeyValuePair<int, string>> GroupNames
		{
			get { return _groupNames; }
			set { _groupNames = value; }
		}

		/// <summary>
		/// Count of matrices
		/// </summary>
		[DataMember]
		public int TotalCount
		{
			get { return _count; }
			set { _count = value; }
		}

		/// <summary>
		/// Parameterless constructor
		/// </summary>
		public MatricesViewModel()
		{
		}
	}
}
