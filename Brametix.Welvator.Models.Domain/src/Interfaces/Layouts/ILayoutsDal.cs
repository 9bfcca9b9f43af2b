/*
 * Declares data-access calls that create, update and delete layouts and their pods, read them in
 * batches by layout ID, and list all layout IDs or one layout's process model IDs.
 */
namespace Brametix.Welvator.Models.Domain.Interfaces.Layouts
{
  using System.Collections.Generic;
  using Entities.Layouts;
  using Global.Models.Domain.Interfaces.Msd;
  
  public interface ILayoutsDal : IDal
  {
    IEnumerable<Layout> GetLayouts(IEnumerable<int> layoutIds);

    IEnumerable<int> GetProcessModelIds(int layoutId);

    void CreateLayout(Layout layout);

    void UpdateLayout(Layout layout);

    void DeleteLayout(int layoutId);

    IEnumerable<int> GetLayoutIds();

    /// <summary>
    /// Pods are fetched by layout IDs, not pod IDs.
    /// </summary>
    IEnumerable<Pod> GetPods(IEnumerable<int> layoutIds);

    void UpdatePod(Pod pod);

    void CreatePod(Pod pod);

    void DeletePod(int podId);
  }
}
