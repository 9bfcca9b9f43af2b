using System;
using System.Collections;
using System.Collections.Generic;

namespace Brametix.Global.Utilities.Collections
{
  /// <summary>
  /// This class contains extension methods for List<T> classes.
  /// </summary>
  public static class ListExtensions
  {
    /// <summary>
    /// This method produces a delimited list from the specified Ilist<T>.  This extension
    /// method uses the ToString() method of the object type T and concatenates
    /// them together with the specified delimiter.
    /// </summary>
    /// <typeparam name="T">The type of object in the list.</typeparam>
    /// <param name="source">The source list.</param>
    /// <param name="delimiter">The delimiter to insert into the list.</param>
    /// <returns>A delimited list T.</returns>
    public static string Join<T>(this IList<T> source, string delimiter)
    {
      // This returns null, not an empty string, for a null or empty list or a null delimiter.
      if (source == null || source.Count <= 0 || delimiter == null) return null;
      if (delimiter.Length != 1)
      {
        throw new ArgumentOutOfRangeException("delimiter", "The delimiter must contain one character.");
      }//end if

      string returnString = string.Empty;

      foreach (T item in source)
      {
        returnString += string.Format("{0}{1}", item, delimiter);
      }//end foreach

      // This removes the trailing delimiter, which is why the delimiter must be exactly one
      // character. For example, 1,2,3 with "," builds "1,2,3," and returns "1,2,3".
      return returnString.Substring(0, returnString.Length - 1);
    }//end Join

    /// <summary>
    /// This method removes duplicates from a list.  BEWARE!  Do not use this method if the objects
    /// in the list define their own hash codes.
    /// </summary>
    /// <param name="source">The source list.</param>
    /// <returns>The list without duplicate values.</returns>
    public static IList<string> DeDupe(this IList<string> source)
    {
      if (source == null) return null;
      // Entries are compared after trimming and ignoring case, and the first trimmed form seen is
      // kept. For example, " a" then "A" gives just "a". Null and blank entries are dropped, and
      // the source list is not changed.
      Dictionary<string, string> tmpList = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

      List<string> stringListResult = new List<string>();

      foreach (string data in source)
      {
        if (data == null || data.GetType() != string.Empty.GetType()) continue;

        string value = (data != null) ? data.Trim() : string.Empty;

        if (value.Length <= 0 || tmpList.ContainsKey(value)) continue;

        tmpList.Add(value, value);
        stringListResult.Add(value);
      }//end foreach

      return stringListResult;
    }//end DeDupe
  }//end class ListExtensions
}
