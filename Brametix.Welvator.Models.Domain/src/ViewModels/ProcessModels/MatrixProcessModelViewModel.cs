namespace Brametix.Welvator.Models.Domain.ViewModels.ProcessModels
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	using Brametix.Welvator.Models.Domain.Entities;
	using Brametix.Welvator.Models.Domain.Entities.ProcessModels;

	/// <summary>
	/// Entity to store Matrix and related data in a single class.
	/// </summary>
	[Serializable]
	[DataContract]
	public class MatrixProcessModelViewModel : EntityBase
	{
		private string _matrixName;

		/// <summary>
		/// Available and selected lists are separate sequences; nothing here stops a model from
		/// appearing in both.
		/// </summary>
		private IEnumerable<ProcessModel> _availProcessModels;
		
		private IEnumerable<ProcessModel> _selectedProcessModels;

		/// <summary>
		/// Matrix name
		/// </summary>
		[DataMember]
		public string MatrixName
		{
			get { return _matrixName; }
			set { _matrixName = value; }
		}

		/// <summary>
		/// Available process models
		/// </summary>
		[DataMember]
		public IEnumerable<ProcessModel> AvailableProcessModels
		{
			get { return _availProcessModels; }
			set { _availProcessModels = value; }
		}

		/// <summary>
		/// Selected process models
		/// </summary>
		[DataMember]
		public IEnumerable<ProcessModel> SelectedProcessModels
		{
			get { return _selectedProcessModels; }
			set { _selectedProcessModels = value; }
		}

		/// <summary>
		/// Parameterless constructor
		/// </summary>
		public MatrixProcessModelViewModel()
		{
		}

	}
}
