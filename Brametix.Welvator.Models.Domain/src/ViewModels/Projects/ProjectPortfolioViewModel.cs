namespace Brametix.Welvator.Models.Domain.ViewModels.Projects
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	using Brametix.Welvator.Models.Domain.Entities;
	using Brametix.Welvator.Models.Domain.Entities.Metrics;

	/// <summary>
	/// View model of project portfolio summary data related to projects in context of planning project portfolio visualization.
	/// </summary>
	[Serializable]
	[DataContract]
	public class ProjectPortfolioViewModel : EntityBase
	{
		private IEnumerable<ProjectMetric> _summaryData;
		/// <summary>
		/// Typed as object, so the data contract serializer needs the runtime type to be known at
		/// serialization time or it will fail.
		/// </summary>
		private object _projectData;
		private object _linkableProjectData;
		/// <summary>
		/// Nullable so that an unset availability can be told apart from an explicit false.
		/// </summary>
		private bool? _availableToBalancer;

		/// <summary>
		/// All project summary metrics.
		/// </summary>
		[DataMember]
		public IEnumerable<ProjectMetric> SummaryData
		{
			get { return _summaryData; }
			set { _summaryData = value; }
		}

		/// <summary>
		/// All available project data.
		/// </summary>
		[DataMember]
		public object ProjectData
		{
			get { return _projectData; }
			set { _projectData = value; }
		}

		/// <summary>
		/// All available linkable project data.
		/// </summary>
		[DataMember]
		public object LinkableProjectData
		{
			get { return _linkableProjectData; }
			set { _linkableProjectData = value; }
		}

		/// <summary>
		/// Whether project portfolio model is available to balancer.
		/// </summary>
		[DataMember]
		public bool? AvailableToBalancer
		{
			get { return _availableToBalancer; }
			set { _availableToBalancer = value; }
		}

		/// <summary>
		/// Page view model constructor.
		/// </summary>
		public ProjectPortfolioViewModel()
		{
		}
	}
}
