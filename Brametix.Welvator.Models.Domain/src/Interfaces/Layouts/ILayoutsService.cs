/*
 * Declares the service-level layout contract, with the same six members as the business-layer one.
 */
namespace Brametix.Welvator.Models.Domain.Interfaces.Layouts
{
  using System.Collections.Generic;
  using Brametix.Global.Models.Domain.Interfaces.Msd;
  using Brametix.Welvator.Models.Domain.Entities.Layouts;

  public interface ILayoutsService : IMsd
  {
    /// <summary>
    /// layoutIds is optional and defaults to null; the signature leaves open what a null selects.
    /// </summary>
    IEnumerable<Layout> GetLayouts(IEnumerable<int> layoutIds = null);

    IEnumerable<int> GetProcessModelIds(int layoutId);

    void CreateLayout(Layout layout);

    void UpdateLayout(Layout layout);

    void DeleteLayout(int layoutId);

    IEnumerable<Pod> GetPods(IEnumerable<int> layoutIds);
  }
}
