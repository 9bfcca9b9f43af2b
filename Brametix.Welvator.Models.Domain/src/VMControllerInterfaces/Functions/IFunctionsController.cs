using Brametix.Welvator.Models.Domain.Entities.Functions;
using Brametix.Welvator.Models.Domain.ViewModels.Functions;
using Brametix.Welvator.Models.Domain.ViewModels.Users;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Utilities.IDs;
using System.Collections.Generic;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Functions
{
    /// <summary>
    /// FunctionsController provides an interface to Function. 
    /// </summary>
    public interface IFunctionsController : IUnknown
    {
        /// <summary>
        /// Insert a function.
        /// </summary>
        /// <param name="function">Function to be added</param>
        /// <returns>Function ID for the added Function</returns>
        ElvabexID AddFunction(Function function);

        /// <summary>
        /// Inserts a functional area
        /// </summary>
        /// <param name="functionalArea">Functional area to be added</param>
        /// <returns>Functional Area ID for added FunctionalArea</returns>
        ElvabexID AddFunctionalArea(FunctionalArea functionalArea);

        /// <summary>
        /// Checks if a function is in use 
        /// </summary>
        /// <param name="functionID">function identifier</param>
        /// <returns>bool to indicate if function is in use</returns>
        bool CheckFunctionInUse(ElvabexID functionID);

        /// <summary>
        /// Deletes a function and reassigns child records to be owned by another function
        /// </summary>
        /// <param name="functionID">function identifier</param>
        /// <param name="transferToFunctionID">target function identifier to transfer all references to</param>
        void DeleteFunction(ElvabexID functionID, ElvabexID transferToFunctionID);

        /// <summary>
        /// Deletes a functional area
        /// </summary>
        /// <param name="functionalAreaID">functional area identifier</param>
        void DeleteFunctionalArea(ElvabexID functionalAreaID);

        /// <summary>
        /// Gets Function View Model for given Function.
        /// </summary>
        /// <param name="functionID">Function identifier</param>
        /// <returns>Function view model</returns>
        FunctionViewModel GetFunction(ElvabexID functionID);

        /// <summary>
        /// Gets functional areas view model.
        /// </summary>
        /// <returns>View model for all functional areas.</returns>
        FunctionsViewModel GetFunctionalAreas();

        /// <summary>
        /// Returns list of functions.
        /// </summary>
        /// <returns>list of functions</returns>
        List<Function> GetFunctions();

        /// <summary>
        /// Gets Merge Function View Model for given Function.
        /// </summary>
        /// <param name="functionID">Function identifier</param>
        /// <returns>Merge Function view model</returns>
        MergeFunctionViewModel GetMergeDialogViewModel(ElvabexID functionID);

        /// <summary>
        /// Gets select user view model.
        /// </summary>
        /// <returns>The select user View Model.</returns>
        SelectUserViewModel GetSelectUserViewModel();

        /// <summary>
        /// Merge Functions into a target function
        /// </summary>
        /// <param name="mergeToID">Function Id to be merged into</param>
        /// <param name="mergeIDs">List of ids to be merged</param>
        void MergeFunctions(ElvabexID mergeToID, List<ElvabexID> mergeIDs);

        /// <summary>
        /// Update the function
        /// </summary>
        /// <param name="function">Function to be updated</param>
        void UpdateFunction(Function function);

        /// <summary>
        /// Updates the functional area
        /// </summary>
        /// <param name="functionalArea">FunctionalArea to be updated</param>
        void UpdateFunctionalArea(FunctionalArea functionalArea);
    }
}
