namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
    using Brametix.Welvator.Models.Domain.Entities.Projects;

	/// <summary>
	/// ViewModel for controller responsible for adding a new Metric
	/// </summary>
    [Serializable]
    [DataContract]
	public class VSCompositeMetric : EntityBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="VSCompositeMetric"/> class.
		/// </summary>
		public VSCompositeMetric()
		{
		}

		/// <summary>
		/// Gets or sets the required metrics.
		/// </summary>
		/// <value>The required metrics.</value>
		[DataMember]
		public IList<MetricDefinition> RequiredMetrics { get; set; }

		/// <summary>
		/// Gets or sets the associated metrics.
		/// </summary>
		/// <value>The associated metrics.</value>
		[DataMember]
		public IList<MetricDefinition> AssociatedMetrics { get; set; }

		/// <summary>
		/// Gets or sets all gates.
		/// </summary>
		/// <value>All gates.</value>
		[DataMember]
		public IList<ProjectGate> AllGates { get; set; }
	}
}
