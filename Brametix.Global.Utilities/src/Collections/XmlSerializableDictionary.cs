using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Brametix.Global.Utilities.Collections
{
  [Serializable]
  [XmlRoot("dictionary")]
  public class XmlSerializableDictionary<TKey, TValue> :
    Dictionary<TKey, TValue>, IXmlSerializable
  {
    #region Constructors

    public XmlSerializableDictionary()
    {
    }//end constructor

    public XmlSerializableDictionary(IDictionary<TKey, TValue> dictionary) :
      base(dictionary)
    {
    }//end constructor

    public XmlSerializableDictionary(IEqualityComparer<TKey> comparer) :
      base(comparer)
    {
    }//end constructor

    public XmlSerializableDictionary(int capacity) :
      base(capacity)
    {
    }//end constructor

    public XmlSerializableDictionary(IDictionary<TKey, TValue> dictionary, IEqualityComparer<TKey> comparer) :
      base(dictionary, comparer)
    {
    }//end constructor

    public XmlSerializableDictionary(int capacity, IEqualityComparer<TKey> comparer) :
      base(capacity, comparer)
    {
    }//end constructor

    protected XmlSerializableDictionary(SerializationInfo info, StreamingContext context) :
      base(info, context)
    {
    }//end constructor

    #endregion Constructors

    #region IXmlSerializable

    public XmlSchema GetSchema()
    {
      return (null);
    }//end method GetSchema

    public void ReadXml(XmlReader reader)
    {
      var serializers = new Dictionary<string, XmlSerializer>(StringComparer.OrdinalIgnoreCase);

      var isEmptyElement = reader.IsEmptyElement;

      // Move past container
      reader.Read();

      if (isEmptyElement)
        return;

      if (reader.IsStartElement("types"))
      {
        var typeSer = new XmlSerializer(typeof(string));

        reader.ReadStartElement("types");

        while (reader.NodeType != XmlNodeType.EndElement)
        {
          reader.ReadStartElement("type");

          var typeKey = (string)typeSer.Deserialize(reader);
          var typeObj = Type.GetType(typeKey, true, true);

          if (!IsAllowedValueType(typeObj))
            throw new SerializationException(string.Format("The value type {0} may not be read.", typeKey));

          var typeElt = GetTypeElementName(typeObj);

          serializers.Add(typeElt, new XmlSerializer(typeObj));

          reader.ReadEndElement();

          reader.MoveToContent();
        }//end while

        // Advance reader past the last element
        reader.ReadEndElement();
      }//end if

      var keySer = new XmlSerializer(typeof(TKey));
      var valueSer = new XmlSerializer(typeof(TValue));

      var isObjTyped = typeof(TValue) == typeof(object);

      while (reader.NodeType != XmlNodeType.EndElement)
      {
        reader.ReadStartElement("item");

        reader.ReadStartElement("key");
        var key = (TKey)keySer.Deserialize(reader);
        reader.ReadEndElement();

        reader.ReadStartElement("value");

        // Deserialize to object only if serializer is available
        var xs = valueSer;

        if (isObjTyped)
        {
          foreach (var element in serializers.Keys)
          {
            if (!reader.IsStartElement(element))
              continue;

            xs = serializers[element];

            break;
          }//end foreach
        }//end if

        var value = (TValue)xs.Deserialize(reader);

        reader.ReadEndElement();

        this.Add(key, value);

        // Advance reader past item
        reader.ReadEndElement();

        // Skip whitespace to next element
        reader.MoveToContent();
      }//end while

      // Advance reader past the last element
      reader.ReadEndElement();
    }//end method ReadXml

    public void WriteXml(XmlWriter writer)
    {
      var serializers = new Dictionary<Type, XmlSerializer>();

      var isObjTyped = typeof(TValue) == typeof(object);

      // Prepare a serializer for each value type to be encountered
      if (isObjTyped)
      {
        foreach (var value in this.Values)
        {
          if (value == null)
            continue;

          var valueType = value.GetType();

          if (valueType.IsEnum)
            continue;

          if (serializers.ContainsKey(valueType))
            continue;

          serializers[valueType] = new XmlSerializer(valueType);
        }//end foreach
      }//end if

      // Write type info
      if (isObjTyped && serializers.Count > 0)
      {
        var typeSer = new XmlSerializer(typeof(string));

        writer.WriteStartElement("types");

        foreach (var type in serializers.Keys)
        {
          writer.WriteStartElement("type");
          typeSer.Serialize(writer, type.AssemblyQualifiedName);
          writer.WriteEndElement();
        }//end foreach

        writer.WriteEndElement();
      }//end if

      // Write key, value pairs
      var keySer = new XmlSerializer(typeof(TKey));
      var valueSer = new XmlSerializer(typeof(TValue), serializers.Keys.ToArray());

      foreach (var kvp in this)
      {
        writer.WriteStartElement("item");

        writer.WriteStartElement("key");
        keySer.Serialize(writer, kvp.Key);
        writer.WriteEndElement();

        // Allow for typed serializers for nested types
        var value = kvp.Value;
        var xs = valueSer; // copy in case it's needed to overwrite

        if (isObjTyped && value != null)
        {
          var valueType = value.GetType();
          if (serializers.ContainsKey(valueType))
          {
            xs = serializers[valueType];
          }//end if
        }//end if

        writer.WriteStartElement("value");
        xs.Serialize(writer, value);
        writer.WriteEndElement();

        writer.WriteEndElement();
      }//end foreach
    }//end method WriteXml

    #endregion IXmlSerializable

    #region Helpers

    // This helper method computes element names for known types, i.e.,
    // the ones that would normally be statically referenced during serialization.
    // It's ok, though, since we need to use typed (XmlSerializer) serializers
    // when typeof(TValue) == typeof(object), which forces nested serialzers
    // to behave as object serializers.
    private string GetTypeElementName(Type type)
    {
      string name = null;

      var attributes = type.GetCustomAttributes(typeof(XmlTypeAttribute), false);

      if (attributes != null && attributes.Length > 0)
      {
        name = ((XmlTypeAttribute)attributes[0]).TypeName;
      }//end if
      else if (type.IsGenericType &&
               type.GetInterface("System.Collections.IEnumerable", true) != null)
      {
        name = GetTypeElementName(type.GetGenericArguments()[0]);

        name = "ArrayOf" + Char.ToUpperInvariant(name[0]) + name.Substring(1);
      }//end else if
      else
      {
        name = type.Name;

        if (type == typeof(string) || !type.IsClass)
        {
          name = name.ToLowerInvariant();

          if (name.StartsWith("int"))
          {
            switch (name)
            {
              case "int64":
                name = "long";
                break;
              case "int16":
                name = "short";
                break;
              default:
                name = "int";
                break;
            }//end switch
          }//end if

          if (name == "datetime")
          {
            name = "dateTime";
          }//end if
        }//end if
      }//end if

      return (name);
    }//end method GetTypeElementName

    // Values are read only as the framework's core (mscorlib) types or this product's own
    // types, and as arrays and generics made of them; a serializer is built for no other type.
    private static bool IsAllowedValueType(Type type)
    {
      if (type.HasElementType)
        return IsAllowedValueType(type.GetElementType());

      return (type.Assembly == typeof(object).Assembly || type.Assembly.GetName().Name.StartsWith("Brametix.")) &&
        type.GetGenericArguments().All(IsAllowedValueType);
    }//end method IsAllowedValueType

    #endregion Helpers
  }//end class XmlSerializableDictionary
}//end namespace Brametix.Global.Utilities.Collections
