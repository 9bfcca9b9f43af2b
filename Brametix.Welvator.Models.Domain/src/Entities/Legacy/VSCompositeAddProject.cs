namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
    using Brametix.Welvator.Models.Domain.Entities.ProcessModels;

	/// <summary>
	/// View model for the VSCompositeAddProject view
	/// </summary>
    [Serializable]
    [DataContract]
	public class VSCompositeAddProject : EntityBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="VSCompositeAddProject"/> class.
		/// </summary>
		public VSCompositeAddProject()
		{ }

		/// <summary>
		/// Gets or sets a value indicating whether [automatic GEN id].
		/// </summary>
		/// <value><c>true</c> if [automatic GEN id]; otherwise, <c>false</c>.</value>
		[DataMember]
		public bool AutoGenID { get; set; }
		
		/// <summary>
		/// Gets or sets the access groups.
		/// </summary>
		/// <value>The access groups.</value>
		[DataMember]
		public IList<AccessGroup> AccessGroups { get; set; }

		/// <summary>
		/// Gets or sets the project models.
		/// </summary>
		/// <value>The project models.</value>
		[DataMember]
		public IList<ProcessModel> ProjectModels { get; set; }
	}
}
