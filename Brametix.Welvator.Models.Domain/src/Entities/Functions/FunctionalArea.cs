using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Functions
{
  /// <summary>
  /// Class representing a grouping of Functions
  /// </summary>
  [Serializable]
  [DataContract]
  public class FunctionalArea
  {
    #region Private Fields

    private List<Function> _functions;
    private ElvabexID _id;
    private string _name;
    private int _order;
    private string _systemName;

    #endregion

    /// <summary>
    /// Default constructor
    /// </summary>
    public FunctionalArea()
    {
      // Starts as an empty list so counting and enumeration work on a new instance; a null
      // assigned through the setter would make them throw.
      _functions = new List<Function>();
    }

    #region Public Properties 

    /// <summary>
    /// The Functions that belong to this Functional Area
    /// </summary>
    [DataMember]
    public List<Function> Functions
    {
      get
      {
        return _functions;
      }
      set
      {
        _functions = value;
      }
    }

    /// <summary>
    /// The unique ID of the Functional Area
    /// </summary>
    [DataMember]
    public ElvabexID ID
    {
      get
      {
        return _id;
      }
      set
      {
        _id = value;
      }
    }

    /// <summary>
    /// The localized name of the functional area
    /// </summary>
    [DataMember]
    public string Name
    {
      get
      {
        return _name;
      }
      set
      {
        _name = value;
      }
    }

    /// <summary>
    /// The display order of the functional area
    /// </summary>
    [DataMember]
    public int Order
    {
      get
      {
        return _order;
      }
      set
      {
        _order = value;
      }
    }

    /// <summary>
    /// The name to use in code for the functional area
    /// </summary>
    [DataMember]
    public string SystemName
    {
      get
      {
        return _systemName;
      }
      set
      {
        _systemName = value;
      }
    }
    #endregion

    /// <summary>
    /// Creates a list of KeyValuePair objects to be used for a dropdown list
    /// containing Functional Areas and Functions.
    /// </summary>
    /// <param name="functionalAreas"></param>
    /// <param name="currentFunctionID"></param>
    /// <param name="includeInactive">True to include inactive functions, otherwise false.</param>
    /// <returns></returns>
    public static List<KeyValuePair<string, string>> CreateFunctionalAreasCollection(List<FunctionalArea> functionalAreas, ElvabexID currentFunctionID, bool includeInactive)
    {
      List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();
      // Areas are handled in list order, and each area header comes right before its own functions
      // in the output.
      foreach (FunctionalArea area in functionalAreas)
      {// Add functional areas as the first option in the control if there is at least 1 function in the area
        // Areas with no visible function are left out entirely, so the dropdown never shows an
        // empty heading.
        if (FunctionCount(area, currentFunctionID, includeInactive) > 0)
        {
          // Add functional area
          KeyValuePair<string, string> itemArea = new KeyValuePair<string, string>(area.Name, string.Empty);
          // Duplicate pairs are skipped, so two areas with the same name produce one header, and a
          // function listed twice appears once.
          if(!items.Contains(itemArea))
          {
            items.Add(itemArea);
          }
          foreach (Function function in area.Functions)
          {
            // The current function is always kept, even when inactive or deleted, so an existing
            // selection still shows up in the list.
            if ((includeInactive || function.IsActive) && !function.IsDeleted
              || function.ID == currentFunctionID)
            { // Add function, if the function is not inactive or deleted or the function is the current function.
              // The function's inner numeric ID becomes the value, as a string.
              KeyValuePair<string, string> itemFunction = new KeyValuePair<string, string>(function.Name, function.ID.ID.ToString());
              if(!items.Contains(itemFunction))
              {
                items.Add(itemFunction);
              }
            }
          }
        }
      }
      return items;
    }

    /// <summary>
    /// Returns the number of functions associated with the functional area, including the 
    /// "No Function" function
    /// </summary>
    /// <returns></returns>
    public static int FunctionCount(FunctionalArea functionalArea, bool includeInactive)
    {
      // Passing ElvabexID.Empty means no function gets the current-function exemption, unless some
      // function's ID equals the empty ID.
      return FunctionCount(functionalArea, ElvabexID.Empty, includeInactive);
    }

    /// <summary>
    /// Returns the number of functions associated with the functional area, including the 
    /// "No Function" function
    /// </summary>
    /// <returns></returns>
    private static int FunctionCount(FunctionalArea functionalArea, ElvabexID currentFunctionID, bool includeInactive)
    {
      int count = 0;

      foreach (Welvator.Models.Domain.Entities.Functions.Function function in functionalArea.Functions)
      {
        // Compares the inner IDs, while the list builder compares the ElvabexID values directly; both
        // must agree for a current function to be both counted and listed.
        if (function.ID.ID == currentFunctionID.ID)
        {
          count++;
        }
        else if ((includeInactive || function.IsActive) && !function.IsDeleted)
        {
          count++;
        }
      }

      return count;
    }
  }
}
