/*
 * Declares the data-access contract for functions and functional areas. It adds, reads, updates
 * and deletes both, links and unlinks users to a function, and checks whether a function is in
 * use, with the add calls returning the new ElvabexID.
 */
namespace Brametix.Welvator.Models.Domain.Interfaces.Functions
{
  using System.Collections.Generic;
  using Brametix.Welvator.Models.Domain.Entities.Users;
  using Brametix.Global.Models.Domain.Interfaces.Msd;
  using Entities.Functions;
  using Global.Utilities.IDs;

  public interface IFunctionsDal : IDal
  {
    void AddFunctionUser(ElvabexID functionID, ElvabexID userID);

    void DeleteUserFunction(ElvabexID functionID, ElvabexID userID);

    ElvabexID AddFunction(Function function);

    ElvabexID AddFunctionalArea(FunctionalArea functionalArea);

    bool CheckFunctionInUse(ElvabexID id);

    /// <summary>
    /// Takes, besides the function to delete, the ID of a function to transfer to.
    /// </summary>
    void DeleteFunction(ElvabexID functionID, ElvabexID transferToFunctionID);

    void DeleteFunctionalArea(ElvabexID functionalAreaID);

    Function GetFunction(ElvabexID id);

    List<Function> GetFunctions();

    /// <summary>
    /// Reads functions in a batch by plain int IDs, whereas GetFunction takes an ElvabexID.
    /// </summary>
    IEnumerable<Function> GetFunctions(IEnumerable<int> functionIDs);

    List<FunctionalArea> GetFunctionalAreas();

    List<User> GetFunctionUsers(ElvabexID id);

    void UpdateFunction(Function function);

    void UpdateFunctionalArea(FunctionalArea functionalArea);
  }
}
