/*
 * Declares the business-layer contract for functions and functional areas. It drops the
 * data-access calls that add or remove a single user link and adds MergeFunctions, which takes one
 * target ID and a list of IDs to merge into it.
 */
namespace Brametix.Welvator.Models.Domain.Interfaces.Functions
{
  using System.Collections.Generic;
  using Brametix.Welvator.Models.Domain.Entities.Users;
  using Brametix.Global.Models.Domain.Interfaces.Msd;
  using Entities.Functions;
  using Global.Utilities.IDs;

  public interface IFunctionsManager : IMsd
  {
    /// <summary>
    /// Nothing in the signature stops mergeToID from also appearing in mergeIDs.
    /// </summary>
    void MergeFunctions(ElvabexID mergeToID, List<ElvabexID> mergeIDs);

    ElvabexID AddFunction(Function function);

    ElvabexID AddFunctionalArea(FunctionalArea functionalArea);

    bool CheckFunctionInUse(ElvabexID id);

    void DeleteFunction(ElvabexID functionID, ElvabexID transferToFunctionID);

    void DeleteFunctionalArea(ElvabexID functionalAreaID);

    Function GetFunction(ElvabexID id);

    List<Function> GetFunctions();

    IEnumerable<Function> GetFunctions(IEnumerable<int> functionIDs);

    List<FunctionalArea> GetFunctionalAreas();

    List<User> GetFunctionUsers(ElvabexID id);

    void UpdateFunction(Function function);

    void UpdateFunctionalArea(FunctionalArea functionalArea);
  }

}
