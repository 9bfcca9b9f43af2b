using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Functions;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Interfaces.Functions
{
    /// <summary>
    /// Data-access contract for functions and functional areas. IDs here are ElvabexID values rather
    /// than plain ints, so callers moving to int-based methods elsewhere must convert. Deleting a
    /// function can move its associations to another function first; an ID of 0 means nothing is
    /// transferred. Use CheckFunctionInUse before DeleteFunction to decide whether a transfer
    /// target is needed.
    /// </summary>
    public interface IFunctionsMSD : IMsd
    {
        /// <summary>
        /// Add a function
        /// </summary>
        /// <param name="function">Function to add</param>
        /// <returns>ID of the new function</returns>
        ElvabexID AddFunction(Function function);

        /// <summary>
        /// Add a Functional Area
        /// </summary>
        /// <param name="functionalArea">Functional Area to add</param>
        /// <returns>ID of the new functional area</returns>
        ElvabexID AddFunctionalArea(FunctionalArea functionalArea);

        /// <summary>
        /// Check if function is used anywhere in the system (project, portfolio, assets, or classification)
        /// </summary>
        /// <param name="id">ID of the function</param>
        /// <returns>true - if function is in use, otherwise false</returns>
        bool CheckFunctionInUse(ElvabexID id);

        /// <summary>
        /// Delete a function
        /// </summary>
        /// <param name="functionID">ID of the function to delete</param>
        /// <param name="transferToFunctionID">Transfer all the associations of this function to this function.  If 0, do not transfer.</param>
        void DeleteFunction(ElvabexID functionID, ElvabexID transferToFunctionID);
        
        /// <summary>
        /// Delete a functional area
        /// </summary>
        /// <param name="functionalAreaID">ID of the functional area to delete</param>
        void DeleteFunctionalArea(ElvabexID functionalAreaID);

        /// <summary>
        /// Get a function with the given ID
        /// </summary>
        /// <param name="id">ID of function</param>
        /// <returns>Function with the given ID</returns>
        Function GetFunction(ElvabexID id);

        /// <summary>
        /// Search for functions
        /// </summary>
        /// <returns>List of matching functions</returns>
        List<Function> GetFunctions();

        /// <summary>
        /// Get all functional areas from the database
        /// </summary>
        /// <returns>List of functional areas</returns>
        List<FunctionalArea> GetFunctionalAreas();

        /// <summary>
        /// Gets a list of users with that have this function in their profiles
        /// </summary>
        /// <param name="id">ID of function.  If 0, automatically return an empty list.</param>
        /// <returns>List of users</returns>
        List<User> GetFunctionUsers(ElvabexID id);

        /// <summary>
        /// Update a function
        /// </summary>
        /// <param name="function">Function to update</param>
        void UpdateFunction(Function function);

        /// <summary>
        /// Update a functional area
        /// </summary>
        /// <param name="functionalArea">Functional Area to update</param>
        void UpdateFunctionalArea(FunctionalArea functionalArea);
    }
}
