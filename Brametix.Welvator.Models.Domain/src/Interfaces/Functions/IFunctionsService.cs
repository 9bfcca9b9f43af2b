/*
 * Declares the service contract for functions and functional areas. It adds ValidateFunction and
 * ValidateFunctionalArea to the add, read, update, delete and in-use calls, and has neither
 * MergeFunctions nor the user-link calls.
 */
namespace Brametix.Welvator.Models.Domain.Interfaces.Functions
{
  using System.Collections.Generic;
  using Brametix.Welvator.Models.Domain.Entities.Functions;
  using Brametix.Welvator.Models.Domain.Entities.Users;
  using Brametix.Global.Models.Domain.Interfaces.Msd;
  using Global.Utilities.IDs;

  public interface IFunctionsService : IMsd
  {
    /// <summary>
    /// Returns void, so a failed validation can be reported only by throwing or by changing the
    /// passed entity.
    /// </summary>
    void ValidateFunction(Function function);

    void ValidateFunctionalArea(FunctionalArea functionalArea);

    ElvabexID AddFunction(Function function);

    ElvabexID AddFunctionalArea(FunctionalArea functionalArea);

    bool CheckFunctionInUse(ElvabexID id);

    void DeleteFunction(ElvabexID functionID, ElvabexID transferToFunctionID);

    void DeleteFunctionalArea(ElvabexID functionalAreaID);

    Function GetFunction(ElvabexID id);

    List<Function> GetFunctions();

    /// <summary>
    /// Because functionIDs is optional, a call written as GetFunctions() binds to the parameterless
    /// overload above, since C# prefers the candidate that needs no default values.
    /// </summary>
    IEnumerable<Function> GetFunctions(IEnumerable<int> functionIDs = null);

    List<FunctionalArea> GetFunctionalAreas();

    List<User> GetFunctionUsers(ElvabexID id);

    void UpdateFunction(Function function);

    void UpdateFunctionalArea(FunctionalArea functionalArea);
  }
}
