/*
 * Holds a string-keyed dictionary of objects for runtime serialization: GetObjectData writes each
 * entry as a named value, and the protected constructor copies those values into a new Dictionary.
 * GetInt and GetDouble parse an entry's text, throwing when the key is absent and returning the
 * default only when parsing fails.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brametix.Global.Utilities.Collections
{

  [Serializable]
  public class JsonSerializableDictionary : ISerializable
  {
    public IDictionary<string, object> Dictionary { get; private set; }

    public JsonSerializableDictionary() :
      this(new Dictionary<string, object>())
    {
    }//end constructor

    public JsonSerializableDictionary(IDictionary<string, object> dictionary)
    {
      // Stores the given dictionary itself, not a copy, so changes made through either reference
      // show in both.
      Dictionary = dictionary;
    }//end constructor

    protected JsonSerializableDictionary(SerializationInfo info, StreamingContext context)
      : this(new Dictionary<string, object>())
    {
      SerializationInfoEnumerator enumerator = info.GetEnumerator();

      while (enumerator.MoveNext())
      {
        SerializationEntry entry = enumerator.Current;

        Dictionary.Add(entry.Name, entry.Value);
      }//end while
    }//end constructor

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      foreach (string key in Dictionary.Keys)
      {
        info.AddValue(key, this.Dictionary[key]);
      }//end foreach
    }//end GetObjectData

    public int GetInt(string key, int defaultValue)
    {
      if (!Dictionary.ContainsKey(key))
      {
        throw new Exception(string.Format("The dictionary does not contain an item named {0}.", key));
      }

      int retVal;
      // Example: a stored 42 or "42" gives 42, while "4.5" or "abc" falls back to defaultValue.
      string value = Dictionary[key].ToString() ?? string.Empty;

      if (Int32.TryParse(value, out retVal))
      {
        return retVal;
      }

      return defaultValue;
    }//end GetInt

    public double GetDouble(string key, int defaultValue)
    {
      if (!Dictionary.ContainsKey(key))
      {
        throw new Exception(string.Format("The dictionary does not contain an item named {0}.", key));
      }

      double retVal;
      // The int default is widened to double; a stored 2 gives 2.0 and "abc" gives the default.
      string value = Dictionary[key].ToString() ?? string.Empty;

      if (double.TryParse(value, out retVal))
      {
        return retVal;
      }

      return defaultValue;
    }//end GetDouble

  }//end class JsonSerializableDictionary

}//end namespace Brametix.Global.Utilities.Collections
