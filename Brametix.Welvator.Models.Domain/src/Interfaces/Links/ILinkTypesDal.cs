/*
 * Declares data-access calls that create, update, delete and fetch link types by int ID, each
 * write returning an int.
 */
namespace Brametix.Welvator.Models.Domain.Interfaces.Links
{
  using Brametix.Welvator.Models.Domain.Entities.Configuration;
  using Brametix.Global.Models.Domain.Interfaces.Msd;

  public interface ILinkTypesDal : IDal
  {
    int Create(LinkType link);

    int Update(LinkType link);

    int Delete(int LinkTypeId);

    LinkType GetLinkType(int LinkTypeId);
  }
}
