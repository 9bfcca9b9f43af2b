namespace Brametix.Welvator.Models.Domain.ViewModels.Queries
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	using Brametix.Welvator.Models.Domain.Entities;
	using Brametix.Welvator.Models.Domain.Entities.Queries;

	/// <summary>
	/// Entity to store Query and related information in a single class
	/// </summary>
	[Serializable]
	[DataContract]
	public class QueryDetailsViewModel : EntityBase
	{
		private Query _query;
		
		/// <summary>
		/// Pairs are group id to group name; duplicates are not prevented here.
		/// </summary>
		private IEnumerable<KeyValuePair<int, string>> _groupNames;

		/// <summary>
		/// Parameterless constructor
		/// </summary>
		public QueryDetailsViewModel()
		{
		}

		/// <summary>
		/// The selected Query
		/// </summary>
		[DataMember]
		public Query Query
		{
			get { return _query; }
			set { _query = value; }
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
		/// Whether the query is new
		/// </summary>
		public bool IsNew
		{
			// Computed property with no DataMember, so it is recomputed from Query on each side
			// rather than sent.
			get
			{
				// A query counts as new when it is absent, has no id, or has an id of zero or
				// less; for example, an id of -1 yields true and an id of 5 yields false.
				if (Query != null && Query.ID.HasValue)
				{
					return Query.ID.Value <= 0;
				}

				return true;
			}
		}
	}
}
