/*
 * Declares the service-level link type contract, whose four calls match the data-access and
 * business-layer ones and return ints.
 */
namespace Brametix.Welvator.Models.Domain.Interfaces.Links
{
  using Brametix.Welvator.Models.Domain.Entities.Configuration;
  using Brametix.Global.Models.Domain.Interfaces.Msd;
  using Global.Utilities.IDs;

  public interface ILinkTypesService : IMsd
  {
    int Create(LinkType link);

    int Update(LinkType link);

    int Delete(int LinkTypeId);

    LinkType GetLinkType(int LinkTypeId);
  }
}
