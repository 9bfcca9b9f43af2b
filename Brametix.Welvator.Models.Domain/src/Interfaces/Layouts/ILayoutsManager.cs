/*
 * Declares the business-layer layout contract, which lacks the pod writes and the GetLayoutIds
 * call of the data-access contract.
 */
namespace Brametix.Welvator.Models.Domain.Interfaces.Layouts
{
  using System.Collections.Generic;
  using Brametix.Global.Models.Domain.Interfaces.Msd;
  using Entities.Layouts;

  public interface ILayoutsManager : IMsd
  {
    /// <summary>
    /// layoutIds defaults to null, so callers may omit it.
    /// </summary>
    IEnumerable<Layout> GetLayouts(IEnumerable<int> layoutIds = null);

    IEnumerable<int> GetProcessModelIds(int layoutId);

    void CreateLayout(Layout layout);

    void UpdateLayout(Layout layout);

    void DeleteLayout(int layoutId);

    IEnumerable<Pod> GetPods(IEnumerable<int> layoutIds);
  }
}
