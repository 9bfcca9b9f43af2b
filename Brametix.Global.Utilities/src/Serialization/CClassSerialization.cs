using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Brametix.Global.Utilities.Serialization
{
    /// <summary>
    /// Static class to provide easy serialization and deserialization of static classes (like global variables).
    /// </summary>
    public static class CClassSerialization
    {
        #region Static Interface

        /// <summary>
        /// Serializes a static a class type structure.
        /// </summary>
        /// <param name="staticType">The type containing the static info to serialize.</param>
        /// <returns>The serialized data.</returns>
        public static string SerializeStaticClassStructure(Type staticType)
        {
            if (staticType == null)
            {
                throw new ArgumentNullException("staticType");
            }

            string returnValue = string.Empty;

            IFormatter formatter = new BinaryFormatter();

            CSerializableDictionary<string, object> propertyValues = new CSerializableDictionary<string, object>();
            foreach (PropertyInfo staticProperty in staticType.GetProperties())
            {
                string propertyName = staticProperty.Name;
                object propertyValue = staticProperty.GetValue(staticProperty, null);

                if (!object.Equals(propertyValue, null)
                    && !propertyValues.ContainsKey(propertyName))
                {
                    propertyValues.Add(propertyName, propertyValue);
                }
            }

            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, propertyValues);
                returnValue = Convert.ToBase64String(stream.GetBuffer());
            }

            return returnValue;
        }

        /// <summary>
        /// Deserializes the input into a static type.
        /// </summary>
        /// <param name="inDataBase64">In data ready to be deserialized.</param>
        /// <param name="staticType">Type of the static.</param>
        public static void DeSerializeStaticClassStructure(string inDataBase64, Type staticType)
        {
            if (inDataBase64 == null)
            {
                throw new ArgumentNullException("inDataBase64");
            }

            if (staticType == null)
            {
                throw new ArgumentNullException("staticType");
            }

            IFormatter formatter = new BinaryFormatter();
            // Only the types that SerializeStaticClassStructure writes for this type are read.
            formatter.Binder = new StaticClassStructureBinder(staticType);

            CSerializableDictionary<string, object> propertyValues = null;
            using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(inDataBase64)))
            {
                propertyValues = (CSerializableDictionary<string, object>)formatter.Deserialize(stream);
            }

            //setting static members
            foreach (PropertyInfo staticProperty in staticType.GetProperties())
            {
                string propertyName = staticProperty.Name;
                if (propertyValues.ContainsKey(propertyName))
                {
                    staticProperty.SetValue(staticProperty, propertyValues[propertyName], null);
                }
            }
        }

        /// <summary>
        /// Binds only the types that SerializeStaticClassStructure writes for a static type: the
        /// property dictionary with its parts, and the types of the static properties. Any other
        /// type named in the data is refused, and its assembly is not loaded.
        /// </summary>
        private sealed class StaticClassStructureBinder : SerializationBinder
        {
            private readonly List<Type> _allowedTypes = new List<Type>
            {
                typeof(object),
                typeof(CSerializableDictionary<string, object>),
                typeof(Dictionary<string, object>),
                typeof(KeyValuePair<string, object>),
                EqualityComparer<string>.Default.GetType()
            };

            public StaticClassStructureBinder(Type staticType)
            {
                foreach (PropertyInfo staticProperty in staticType.GetProperties())
                {
                    _allowedTypes.Add(staticProperty.PropertyType);
                }
            }

            public override Type BindToType(string assemblyName, string typeName)
            {
                Type allowedType = _allowedTypes.Find(type => type.FullName == typeName && type.Assembly.FullName == assemblyName);
                if (allowedType == null)
                {
                    throw new SerializationException(string.Format("The type {0} is not part of the static class structure.", typeName));
                }

                return allowedType;
            }
        }

        /// <summary>
        /// Serializes the class structure.
        /// </summary>
        /// <param name="objClassToSerialize">The object class to serialize.</param>
        /// <returns>The serialized data.</returns>
        public static string SerializeClassStructure(object objClassToSerialize)
        {
            return SerializeClassStructure(objClassToSerialize, null);
        }

        /// <summary>
        /// Serializes the class structure.
        /// </summary>
        /// <param name="objClassToSerialize">The class to serialize.</param>
        /// <param name="styleSheetLocation">The style sheet location.</param>
        /// <returns>The serialized class.</returns>
        public static string SerializeClassStructure(object objClassToSerialize, string styleSheetLocation)
        {
            if (objClassToSerialize == null)
            {
                throw new ArgumentNullException("objClassToSerialize");
            }

            UTF8Encoding utf8Encoding = new UTF8Encoding(false);
            string returnValue = string.Empty;

            // Set up the namespaces for serialization.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", null);

            // Setting the settings for serilization.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = false;
            settings.Indent = true;

            // Creating of the serializer.
            XmlSerializer ser = new XmlSerializer(objClassToSerialize.GetType());

            using (MemoryStream memoryStreamData = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(memoryStreamData, settings))
                {
                    ser.Serialize(writer, objClassToSerialize, ns);
                    returnValue = utf8Encoding.GetString(memoryStreamData.ToArray());
                }
            }

            // Prune the first '?', as it is invalid.
            if (returnValue[0] != '<')
            {
                returnValue = returnValue.Remove(0, 1);
            }

            // Check for a style sheet location.
            // If we found one, we must create a new xml processing instruction to inject into the xml doc.
            XmlDocument doc = new XmlDocument();
            using (StringReader sr = new StringReader(returnValue))
            {
                // Read in the xml doc...
                doc.Load(sr);

                if (!string.IsNullOrEmpty(styleSheetLocation))
                {
                    // Create the processing instruction.
                    string data = string.Format("type='text/xsl' href='{0}'", styleSheetLocation);

                    XmlProcessingInstruction xmlPI = doc.CreateProcessingInstruction("xml-stylesheet", data);

                    // Insert the processing instruction after the '?xml' node.
                    doc.InsertAfter(xmlPI, doc.FirstChild);
                }

                returnValue = doc.OuterXml;
            }

            return returnValue;
        }

        /// <summary>
        /// Deserializes the class structure.
        /// </summary>
        /// <param name="inData">The in data.</param>
        /// <param name="objType">Type of the obj.</param>
        /// <returns>The deserialized class.</returns>
        public static object DeSerializeClassStructure(string inData, Type objType)
        {
            if (inData == null)
            {
                throw new ArgumentNullException("inData");
            }

            if (objType == null)
            {
                throw new ArgumentNullException("objType");
            }

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(inData);

            XmlSerializer ser = new XmlSerializer(objType);
            object returnValue = null;

            using (XmlNodeReader reader = new XmlNodeReader(xmlDoc))
            {
                returnValue = ser.Deserialize(reader);
            }

            return returnValue;
        }

        #endregion
    }

    /// <summary>
    /// A serializable dictionary for use with this service.
    /// </summary>
    [Serializable, XmlRoot("Dictionary")]
    public class CSerializableDictionary<TKey, TValue> : System.Collections.Generic.IDictionary<TKey, TValue>, IXmlSerializable
    {
        private System.Collections.Generic.Dictionary<TKey, TValue> m_dictionary;

        /// <summary>
        /// Root synchronization object.
        /// </summary>
        public object SyncRoot
        {
            get { return m_SynchronizedRoot; }
        }
        private readonly object m_SynchronizedRoot = new object();

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CSerializableDictionary{TKey,TValue}"/> class.
        /// </summary>
        /// Empty Constructor
        public CSerializableDictionary() 
        {
            m_dictionary = new System.Collections.Generic.Dictionary<TKey, TValue>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CSerializableDictionary{TKey,TValue}"/> class.
        /// </summary>
        /// <param name="comparer">The comparer.</param>
        /// Constructor inialising Dictionary with incomming comparer.
        public CSerializableDictionary(System.Collections.Generic.IEqualityComparer<TKey> comparer) 
        {
            m_dictionary = new System.Collections.Generic.Dictionary<TKey, TValue>(comparer);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CSerializableDictionary{TKey,TValue}"/> class.
        /// </summary>
        /// <param name="dictionary">The dictionary.</param>
        /// Constructor inialising Dictionary with incomming dictionary.
        public CSerializableDictionary(System.Collections.Generic.Dictionary<TKey, TValue> dictionary) 
        {
            m_dictionary = new System.Collections.Generic.Dictionary<TKey, TValue>(dictionary);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CSerializableDictionary{TKey,TValue}"/> class.
        /// </summary>
        /// <param name="dictionary">The dictionary.</param>
        /// Constructor inialising Dictionary with incomming dictionary.
        public CSerializableDictionary(CSerializableDictionary<TKey, TValue> dictionary)
        {
            m_dictionary = new System.Collections.Generic.Dictionary<TKey, TValue>(dictionary);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CSerializableDictionary{TKey,TValue}"/> class.
        /// </summary>
        /// <param name="dictionary">The dictionary.</param>
        /// <param name="comparer">The comparer.</param>
        /// Constructor inialising Dictionary with incomming comparer and dictionary.
        public CSerializableDictionary(CSerializableDictionary<TKey, TValue> dictionary, System.Collections.Generic.IEqualityComparer<TKey> comparer) 
        {
            m_dictionary = new System.Collections.Generic.Dictionary<TKey, TValue>(dictionary,comparer);
        }

        #endregion

        #region IDictionary<TKey,TValue> Members

        /// Adds the key.
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public void Add(TKey key, TValue value) 
        {
            lock (m_SynchronizedRoot)
            {
                if (m_dictionary.ContainsKey(key))
                {
                    this.m_dictionary[key] = value;
                }
                else
                {
                    m_dictionary.Add(key, value);
                }
            }
        }

        /// <summary>
        /// Contains the key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The boolean</returns>
        public bool ContainsKey(TKey key) 
        {
            bool result = false;

            lock (m_SynchronizedRoot)
            {
                result = m_dictionary.ContainsKey(key);
            }

            return result;

        }

        /// <summary>
        /// Gets the keys.
        /// </summary>
        /// <value>The keys.</value>
        public System.Collections.Generic.ICollection<TKey> Keys 
        {
            get
            {
                System.Collections.Generic.ICollection<TKey> result = null;

                lock (m_SynchronizedRoot)
                {
                    result = m_dictionary.Keys;
                }

                return result;
            }

        }

        /// <summary>
        /// Removes the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        public bool Remove(TKey key) 
        {
            bool result = false;

            lock (m_SynchronizedRoot)
            {
                result = m_dictionary.Remove(key);
            }

            return result;
        }

        /// <summary>
        /// Tries the get value.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public bool TryGetValue(TKey key, out TValue value) 
        {
            bool result = false;

            lock (m_SynchronizedRoot)
            {
                result = m_dictionary.TryGetValue(key, out value);
            }

            return result;
        }

        /// <summary>
        /// Gets the values.
        /// </summary>
        /// <value>The values.</value>
        public System.Collections.Generic.ICollection<TValue> Values 
        {
            get
            {
                System.Collections.Generic.ICollection<TValue> result = null;

                lock (m_SynchronizedRoot)
                {
                    result = m_dictionary.Values;
                }

                return result;
            }
        }

        /// <summary>
        /// Gets or sets the specified key.
        /// </summary>
        public TValue this[TKey key]
        {
            get
            {
                TValue val;

                lock (m_SynchronizedRoot)
                {
                    val = m_dictionary[key];
                }

                return val;
            }
            set
            {
                lock (m_SynchronizedRoot)
                {
                    m_dictionary[key] = value;
                }
            }
        }

        #endregion

        #region ICollection<KeyValuePair<TKey,TValue>> Members

        /// <summary>
        /// Adds the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        public void Add(System.Collections.Generic.KeyValuePair<TKey, TValue> item) 
        {
            lock (m_SynchronizedRoot)
            {
                m_dictionary.Add(item.Key, item.Value);
            }
        }

        /// <summary>
        /// Clears this instance.
        /// </summary>
        public void Clear() 
        {
            lock (m_SynchronizedRoot)
            {
                m_dictionary.Clear();
            }
        }

        /// <summary>
        /// Contains the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        public bool Contains(System.Collections.Generic.KeyValuePair<TKey, TValue> item) 
        {
            bool result = false;

            lock (m_SynchronizedRoot)
            {
                result = ((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<TKey, TValue>>)m_dictionary).Contains(item);
            }

            return result;
        }

        /// <summary>
        /// Copies to.
        /// </summary>
        /// <param name="array">The array.</param>
        /// <param name="arrayIndex">Index of the array.</param>
        public void CopyTo(System.Collections.Generic.KeyValuePair<TKey, TValue>[] array, int arrayIndex) 
        {
            lock (m_SynchronizedRoot)
            {
                ((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<TKey, TValue>>)m_dictionary).CopyTo(array, arrayIndex);
            }
        }

        /// <summary>
        /// Gets the count.
        /// </summary>
        /// <value>The count.</value>
        public int Count 
        {
            get
            {
                int result = 0;

                lock (m_SynchronizedRoot)
                {
                    result = m_dictionary.Count;
                }

                return result;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is read only.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is read only; otherwise, <c>false</c>.
        /// </value>
        public bool IsReadOnly 
        {
            get
            {
                if (m_dictionary != null)
                {
                    return ((System.Collections.Generic.IDictionary<TKey, TValue>)m_dictionary).IsReadOnly;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Removes the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        public bool Remove(System.Collections.Generic.KeyValuePair<TKey, TValue> item) 
        {
            bool result = false;

            lock (m_SynchronizedRoot)
            {
                result = ((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<TKey, TValue>>)m_dictionary).Remove(item);
            }

            return result;
        }

        #endregion

        #region IEnumerable<KeyValuePair<TKey,TValue>> Members

        /// <summary>
        /// Gets the enumerator.
        /// </summary>
        public System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<TKey, TValue>> GetEnumerator() 
        {
            return ((System.Collections.Generic.IDictionary<TKey, TValue>)m_dictionary).GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Gets the enumerator.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() 
        {
            return ((System.Collections.IEnumerable)m_dictionary).GetEnumerator();
        }

        #endregion

        #region IXmlSerializable Members

        /// <summary>
        /// Gets the schema.
        /// </summary>
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Reads the XML.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public void ReadXml(System.Xml.XmlReader reader)
        {
            try
            {
                System.Xml.Serialization.XmlSerializer keySerializer = new System.Xml.Serialization.XmlSerializer(typeof(TKey));
                System.Xml.Serialization.XmlSerializer valueSerializer = new System.Xml.Serialization.XmlSerializer(typeof(TValue));

                bool wasEmpty = reader.IsEmptyElement;
                reader.Read();

                if (wasEmpty)
                {
                    return;
                }

                while (reader.NodeType != System.Xml.XmlNodeType.EndElement)
                {
                    reader.ReadStartElement("item");

                    reader.ReadStartElement("key");
                    TKey key = (TKey)keySerializer.Deserialize(reader);
                    reader.ReadEndElement();

                    reader.ReadStartElement("value");
                    TValue value = (TValue)valueSerializer.Deserialize(reader);
                    reader.ReadEndElement();

                    this.Add(key, value);

                    reader.ReadEndElement();
                    reader.MoveToContent();
                }

                reader.ReadEndElement();
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Writes the XML.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            try
            {
                // Create Serializers.
                System.Xml.Serialization.XmlSerializer keySerializer = new System.Xml.Serialization.XmlSerializer(typeof(TKey));
                System.Xml.Serialization.XmlSerializer valueSerializer = new System.Xml.Serialization.XmlSerializer(typeof(TValue));

                // Proces all Keys
                foreach (TKey key in this.Keys)
                {
                    writer.WriteStartElement("item");

                    writer.WriteStartElement("key");
                    keySerializer.Serialize(writer, key);
                    writer.WriteEndElement();

                    writer.WriteStartElement("value");
                    TValue value = this[key];
                    valueSerializer.Serialize(writer, value);
                    writer.WriteEndElement();

                    writer.WriteEndElement();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion
    }
}
