namespace Brametix.Welvator.Models.Domain.Interfaces.ConfigurableGrids
{
	using Brametix.Welvator.Models.Domain.Entities.ConfigurableGrids;
	using Brametix.Global.Factories.Interfaces;
	using Brametix.Global.Models.Domain.Interfaces.Msd;

	/// <summary>
	/// MSD interface
	/// </summary>
	public interface IConfigurableGridsMSD : IMsd, IUnknown, IDal
	{
		#region MSD Methods (1) 

		/// <summary>
		/// Gets the Grid that is associated to the page key.
		/// </summary>
		/// <param name="pageKey"></param>
		/// <returns></returns>
		ConfigurableGrid GetGrid(string pageKey);

		#endregion MSD Methods 
	}
}
