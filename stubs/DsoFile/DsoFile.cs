// Stand-in for Interop.DsoFile, the interop assembly of Microsoft's DSOFile COM component, with the
// members that 007's OfficeHelper calls: open a file, read and write its custom document properties,
// save and close it. OLE2 files (.doc, .xls, .ppt, .mpp ...) keep them in the user-defined section of
// their DocumentSummaryInformation property set, read and written through NPOI's POIFS and HPSF;
// OOXML packages (.docx, .xlsx, .pptx, .xlsb ...) keep them in docProps/custom.xml, read and written
// through System.IO.Packaging.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;

namespace Interop.DsoFile
{
    /// <summary>
    /// Reads and writes the custom properties of one file at a time through
    /// OleDocumentPropertiesClass. Open reads the whole file and picks the format by its first
    /// bytes: an OLE2 header, or the "PK" signature of a zip package, with anything else refused.
    /// It then loads each property, in file order, into a PropertyList that CustomProperties hands
    /// out for reading, changing and adding. Save writes that list back in the format found at
    /// Open, and Close optionally saves first, then clears the state so another file can be opened.
    /// Calling Open a second time before Close throws, and so do CustomProperties and Save when
    /// nothing is open.
    /// </summary>
    public enum dsoFileOpenOptions
    {
        dsoOptionDefault = 0
    }

    /// <summary>
    /// DSOFile's CustomProperty also has Type and Remove, which are missing here, so a property
    /// cannot be asked its type or removed through this interface.
    /// </summary>
    public interface CustomProperty
    {
        string Name { get; }

        object Value { get; set; }
    }

    public interface CustomProperties : IEnumerable
    {
        CustomProperty Add(string sName, ref object Value);
    }

    public interface OleDocumentProperties
    {
        /// <summary>
        /// The implementation below ignores Options, so DSOFile's other open options, such as
        /// falling back to read-only when write access is refused, have no effect here. Opening for
        /// writing without write access throws from the FileStream instead.
        /// </summary>
        void Open(string sfilename, bool ReadOnly, dsoFileOpenOptions Options);

        void Save();

        void Close(bool SaveBeforeClose);

        CustomProperties CustomProperties { get; }
    }

    public class OleDocumentPropertiesClass : OleDocumentProperties
    {
        private const string CustomPropertiesRelationshipType = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/custom-properties";
        private const string CustomPropertiesContentType = "application/vnd.openxmlformats-officedocument.custom-properties+xml";
        private static readonly XNamespace CustomPropertiesSchema = "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties";
        private static readonly XNamespace VTypesSchema = "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes";

        private string _fileName;
        private bool _readOnly;
        private POIFSFileSystem _storage;
        private DocumentSummaryInformation _summary;
        private PropertyList _properties;

        public CustomProperties CustomProperties
        {
            get
            {
                EnsureOpen();
                return _properties;
            }
        }

        /// <summary>
        /// The file is read whole and let go again; opening for writing checks write access first.
        /// </summary>
        public void Open(string sfilename, bool ReadOnly, dsoFileOpenOptions Options)
        {
            if (_fileName != null)
            {
                throw new InvalidOperationException("A document is already open.");
            }

            byte[] content;

            using (FileStream file = new FileStream(sfilename, FileMode.Open, ReadOnly ? FileAccess.Read : FileAccess.ReadWrite))
            {
                content = new byte[file.Length];
                file.Read(content, 0, content.Length);
            }

            PropertyList properties = new PropertyList();

            if (POIFSFileSystem.HasPOIFSHeader(content))
            {
                _storage = new POIFSFileSystem(new MemoryStream(content));
                _summary = _storage.Root.HasEntry(DocumentSummaryInformation.DEFAULT_STREAM_NAME)
                    ? (DocumentSummaryInformation)PropertySetFactory.Create(_storage.Root, DocumentSummaryInformation.DEFAULT_STREAM_NAME)
                    : PropertySetFactory.CreateDocumentSummaryInformation();

                if (_summary.CustomProperties != null)
                {
                    foreach (string name in _summary.CustomProperties.NameSet())
                    {
                        properties.Load(name, _summary.CustomProperties[name], null);
                    }
                }
            }
            else if (content.Length > 1 && content[0] == 'P' && content[1] == 'K')
            {
                using (Package package = Package.Open(new MemoryStream(content), FileMode.Open, FileAccess.Read))
                {
                    PackagePart part = GetCustomPropertiesPart(package);

                    if (part != null)
                    {
                        XDocument document;

                        using (Stream stream = part.GetStream(FileMode.Open, FileAccess.Read))
                        {
                            document = XDocument.Load(stream);
                        }

                        foreach (XElement property in document.Root.Elements(CustomPropertiesSchema + "property"))
                        {
                            properties.Load((string)property.Attribute("name"), ReadVariant(property.Elements().FirstOrDefault()), property.Elements().FirstOrDefault());
                        }
                    }
                }
            }
            else
            {
                throw new IOException(string.Format("\"{0}\" is neither an OLE2 storage nor an OOXML package.", sfilename));
            }

            _fileName = sfilename;
            _readOnly = ReadOnly;
            _properties = properties;
        }

        public void Save()
        {
            EnsureOpen();

            if (_readOnly)
            {
                throw new IOException("The document was opened read-only.");
            }

            if (_storage != null)
            {
                // The properties as read keep their types; only those given a value are put anew.
                NPOI.HPSF.CustomProperties custom = _summary.CustomProperties ?? new NPOI.HPSF.CustomProperties();

                foreach (DocumentProperty property in _properties)
                {
                    if (property.Written)
                        PutValue(custom, property.Name, property.Value);
                }

                _summary.CustomProperties = custom;
                _summary.Write(_storage.Root, DocumentSummaryInformation.DEFAULT_STREAM_NAME);

                // DSOFile writes into the storage it holds open; here the whole file is rewritten
                // from the copy read at Open. Anything that other code wrote to the file since
                // then is lost.
                using (FileStream file = new FileStream(_fileName, FileMode.Create, FileAccess.Write))
                {
                    _storage.WriteFileSystem(file);
                }
            }
            else
            {
                XElement root = new XElement(CustomPropertiesSchema + "Properties", new XAttribute(XNamespace.Xmlns + "vt", VTypesSchema));
                int pid = 2;

                foreach (DocumentProperty property in _properties)
                {
                    root.Add(new XElement(CustomPropertiesSchema + "property",
                        new XAttribute("fmtid", "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}"),
                        new XAttribute("pid", pid++),
                        new XAttribute("name", property.Name),
                        property.Stored == null ? WriteVariant(property.Value) : new XElement(property.Stored)));
                }

                using (Package package = Package.Open(_fileName, FileMode.Open, FileAccess.ReadWrite))
                {
                    PackagePart part = GetCustomPropertiesPart(package);

                    if (part == null)
                    {
                        part = package.CreatePart(new Uri("/docProps/custom.xml", UriKind.Relative), CustomPropertiesContentType);
                        package.CreateRelationship(part.Uri, TargetMode.Internal, CustomPropertiesRelationshipType);
                    }

                    using (Stream stream = part.GetStream(FileMode.Create, FileAccess.Write))
                    {
                        new XDocument(new XDeclaration("1.0", "UTF-8", "yes"), root).Save(stream);
                    }
                }
            }
        }

        public void Close(bool SaveBeforeClose)
        {
            if (_fileName != null && SaveBeforeClose)
            {
                Save();
            }

            _fileName = null;
            _storage = null;
            _summary = null;
            _properties = null;
        }

        private void EnsureOpen()
        {
            if (_fileName == null)
            {
                throw new InvalidOperationException("No document is open.");
            }
        }

        private static PackagePart GetCustomPropertiesPart(Package package)
        {
            foreach (PackageRelationship relationship in package.GetRelationshipsByType(CustomPropertiesRelationshipType))
            {
                return package.GetPart(PackUriHelper.ResolvePartUri(new Uri("/", UriKind.Relative), relationship.TargetUri));
            }

            return null;
        }

        private static object ReadVariant(XElement value)
        {
            if (value == null)
            {
                return null;
            }

            switch (value.Name.LocalName)
            {
                case "i1":
                case "i2":
                case "i4":
                case "int":
                    return XmlConvert.ToInt32(value.Value);
                case "i8":
                    return XmlConvert.ToInt64(value.Value);
                case "r4":
                case "r8":
                    return XmlConvert.ToDouble(value.Value);
                case "bool":
                    return XmlConvert.ToBoolean(value.Value);
                case "filetime":
                case "date":
                    return XmlConvert.ToDateTime(value.Value, XmlDateTimeSerializationMode.Local);
                default:
                    return value.Value;
            }
        }

        private static XElement WriteVariant(object value)
        {
            if (value is int)
            {
                return new XElement(VTypesSchema + "i4", XmlConvert.ToString((int)value));
            }

            if (value is long)
            {
                return new XElement(VTypesSchema + "i8", XmlConvert.ToString((long)value));
            }

            if (value is double)
            {
                return new XElement(VTypesSchema + "r8", XmlConvert.ToString((double)value));
            }

            if (value is bool)
            {
                return new XElement(VTypesSchema + "bool", XmlConvert.ToString((bool)value));
            }

            if (value is DateTime)
            {
                return new XElement(VTypesSchema + "filetime", XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.Utc));
            }

            return new XElement(VTypesSchema + "lpwstr", (string)value);
        }

        private static void PutValue(NPOI.HPSF.CustomProperties custom, string name, object value)
        {
            if (value is int)
            {
                custom.Put(name, (int)value);
            }
            else if (value is long)
            {
                custom.Put(name, (long)value);
            }
            else if (value is double)
            {
                custom.Put(name, (double)value);
            }
            else if (value is bool)
            {
                custom.Put(name, (bool)value);
            }
            else if (value is DateTime)
            {
                custom.Put(name, (DateTime)value);
            }
            else
            {
                custom.Put(name, (string)value);
            }
        }

        /// <summary>
        /// The custom properties of the open document, in file order.
        /// </summary>
        private sealed class PropertyList : CustomProperties
        {
            private readonly List<DocumentProperty> _items = new List<DocumentProperty>();

            public CustomProperty Add(string sName, ref object Value)
            {
                if (string.IsNullOrEmpty(sName))
                {
                    throw new ArgumentNullException("sName");
                }

                if (_items.Any(item => string.Equals(item.Name, sName, StringComparison.OrdinalIgnoreCase)))
                {
                    throw new ArgumentException(string.Format("A custom property named \"{0}\" already exists.", sName), "sName");
                }

                DocumentProperty property = new DocumentProperty(sName);
                property.Value = Value;
                _items.Add(property);

                return property;
            }

            public IEnumerator GetEnumerator()
            {
                return _items.GetEnumerator();
            }

            /// <summary>
            /// A property as the file holds it; stored is its OOXML value element, written back
            /// unchanged until the property is given a value.
            /// </summary>
            internal void Load(string name, object value, XElement stored)
            {
                DocumentProperty property = new DocumentProperty(name);
                property.Value = DocumentProperty.IsSupported(value) ? value : Convert.ToString(value);
                property.Written = false;
                property.Stored = stored;
                _items.Add(property);
            }
        }

        private sealed class DocumentProperty : CustomProperty
        {
            private object _value;

            internal DocumentProperty(string name)
            {
                Name = name;
            }

            public string Name { get; private set; }

            internal bool Written { get; set; }

            internal XElement Stored { get; set; }

            /// <summary>
            /// Text, whole numbers, doubles, booleans and dates are the types a property can hold.
            /// </summary>
            public object Value
            {
                get
                {
                    return _value;
                }

                set
                {
                    if (!IsSupported(value))
                    {
                        throw new ArgumentException(string.Format("A custom property cannot hold a value of type {0}.", value == null ? "null" : value.GetType().Name));
                    }

                    _value = value;
                    Written = true;
                    Stored = null;
                }
            }

            internal static bool IsSupported(object value)
            {
                return value is string || value is int || value is long || value is double || value is bool || value is DateTime;
            }
        }
    }
}
