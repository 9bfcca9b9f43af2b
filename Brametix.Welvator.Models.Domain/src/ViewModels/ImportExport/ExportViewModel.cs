namespace Brametix.Welvator.Models.Domain.ViewModels.ImportExport
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	using Brametix.Welvator.Models.Domain.Entities;
	using Brametix.Welvator.Models.Domain.Entities.QuickGrids;

	/// <summary>
	/// Export view model use to capture the full data model to be exported in the correct groupings
	/// </summary>
	[Serializable]
	[DataContract]
	public class ExportViewModel : EntityBase
	{
		/// <summary>
		/// The tree starts as an empty dictionary, but it can be replaced with null through the
		/// setter, and deserialization skips this initializer.
		/// </summary>
		private Dictionary<string, List<QuickGrid>> _tree = new Dictionary<string, List<QuickGrid>>();
		
		/// <summary>
		/// Dictionary Tree use to store the grouping data
		/// </summary>
		[DataMember]
		public Dictionary<string, List<QuickGrid>> Tree
		{
			get { return _tree; }
			set { _tree = value; }
		}
	}
}
