namespace Brametix.Welvator.Models.Domain.ViewModels.Functions
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	using Brametix.Welvator.Models.Domain.Entities.Functions;
	
	/// <summary>
	/// Represents the functions view model
	/// </summary>
	[Serializable]
	[DataContract]
	public class FunctionsViewModel
	{
		/// <summary>
		/// Unlike the other view models here, this one does not derive from EntityBase, so it
		/// carries no base entity members.
		/// </summary>
		private List<FunctionalArea> functionalAreas;

		/// <summary>
		/// Gets or sets FunctionalAreas
		/// </summary>
		[DataMember]
		public List<FunctionalArea> FunctionalAreas
		{
			get 
			{
				return this.functionalAreas;
			}

			set
			{
				this.functionalAreas = value;
			}
		}
	}
}
