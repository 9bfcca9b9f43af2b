namespace Brametix.Welvator.Models.Domain.ViewModels.ProcessModels
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	using Brametix.Welvator.Models.Domain.Entities;
	using Brametix.Welvator.Models.Domain.Entities.Matrices;

	/// <summary>
	/// Entity to store ProcessModel and related information in a single class
	/// </summary>
	[Serializable]
	[DataContract]
	public class ProcessModelMatricesViewModel : EntityBase
	{
		private string _modelName;

		private IEnumerable<Matrix> _available;
		
		/// <summary>
		/// As in the matrix-side view model, nothing here keeps Available and Selected disjoint.
		/// </summary>
		private IEnumerable<Matrix> _selected;

		/// <summary>
		/// Parameterless constructor
		/// </summary>
		public ProcessModelMatricesViewModel()
		{
		}

		/// <summary>
		/// ProcessModel name
		/// </summary>
		[DataMember]
		public string ModelName
		{
			get { return _modelName; }
			set { _modelName = value; }
		}

		/// <summary>
		/// Available matrices
		/// </summary>
		[DataMember]
		public IEnumerable<Matrix> Available
		{
			get { return _available; }
			set { _available = value; }
		}

		/// <summary>
		/// Selected matrices
		/// </summary>
		[DataMember]
		public IEnumerable<Matrix> Selected
		{
			get { return _selected; }
			set { _selected = value; }
		}
	}
}
