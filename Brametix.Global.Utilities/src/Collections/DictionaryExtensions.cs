using System;
using System.Collections.Generic;

namespace Brametix.Global.Utilities.Collections
{
  /// <summary>
  /// This class contains extension methods for Dictionary<T,S> classes.
  /// </summary>
  public static class DictionaryExtensions
  {
    /// <summary>
    /// This method retrieves an integer value from the specified dictionary given the key.
    /// </summary>
    /// <param name="source">The source dictionary.</param>
    /// <param name="key">The key into the dictionary.</param>
    /// <param name="defaultValue">The value to return if the specified key is not found in the dictionary.</param>
    /// <returns>An integer value.</returns>
    public static int GetInt(this XmlSerializableDictionary<string, object> source, string key, int defaultValue)
    {
      // A null dictionary returns the default, but a missing key throws rather than falling back
      // to it.
      if (source == null)
      {
        return defaultValue;
      }

      if (!source.ContainsKey(key))
      {
        throw new Exception(string.Format("The dictionary does not contain an item named {0}.", key));
      }

      int retVal;
      string value = source[key].ToString() ?? string.Empty;
      
      // Parsing follows the current culture, and a value that does not parse as an integer, such
      // as "12.5", returns defaultValue.
      if (Int32.TryParse(value, out retVal))
      {
        return retVal;
      }

      return defaultValue;
    }//end GetInt

    /// <summary>
    /// This method retrieves a double value from the specified dictionary given the key.
    /// </summary>
    /// <param name="source">The source dictionary.</param>
    /// <param name="key">The key into the dictionary.</param>
    /// <param name="defaultValue">The value to return if the specified key is not found in the dictionary.</param>
    /// <returns>An integer value.</returns>
    public static double GetDouble(this XmlSerializableDictionary<string, object> source, string key, int defaultValue)
    {
      if (source == null)
      {
        return defaultValue;
      }

      // As with GetInt, a null dictionary returns the default and a missing key throws.
      if (!source.ContainsKey(key))
      {
        throw new Exception(string.Format("The dictionary does not contain an item named {0}.", key));
      }

      double retVal;
      string value = source[key].ToString() ?? string.Empty;

      // Parsing follows the current culture, so the same stored text can parse differently on
      // machines with other culture settings.
      if (double.TryParse(value, out retVal))
      {
        return retVal;
      }

      return defaultValue;
    }//end GetDouble

    public static void Merge<TKey, TValue>(this IDictionary<TKey, TValue> dictionaryA, IDictionary<TKey, TValue> dictionaryB)
    {
      if (dictionaryA == null)
      {
        throw new ArgumentNullException("dictionaryA");
      }

      if (dictionaryB == null)
      {
        throw new ArgumentNullException("dictionaryB");
      }

      foreach (var pair in dictionaryB)
      {
        // The indexer overwrites, so a key present in both dictionaries ends up with dictionaryB's
        // value. dictionaryB itself is left unchanged.
        dictionaryA[pair.Key] = pair.Value;
      }//end foreach
    }//end Merge

  }//end class DictionaryExtensions
}//end namespace Brametix.Global.Utilities.Collections
