// Stand-in for Office's custom document properties (Microsoft.Office.Core.DocumentProperties / DocumentProperty), as a
// stand-in host keeps them for its open document: names are case-insensitive, the indexer throws ArgumentException for a
// missing name (as Office does), and the collection reads and writes the custom properties part of an OOXML package
// (docProps/custom.xml), so the properties are kept in the document's file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace StandIn.Office
{
    public sealed class DocumentPropertyCollection : DocumentProperties
    {
        private const string CustomPartUri = "/docProps/custom.xml";
        private const string CustomRelationshipType = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/custom-properties";
        private const string CustomContentType = "application/vnd.openxmlformats-officedocument.custom-properties+xml";
        private const string FormatId = "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}";
        private static readonly XNamespace CustomNS = "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties";
        private static readonly XNamespace VariantNS = "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes";

        private readonly List<Property> _items = new List<Property>();

        public DocumentProperty this[object Index]
        {
            get
            {
                Property property;
                if (Index is int)
                {
                    int i = (int)Index;
                    property = (i >= 1 && i <= _items.Count) ? _items[i - 1] : null;
                }
                else
                {
                    string name = Convert.ToString(Index, CultureInfo.InvariantCulture);
                    property = _items.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
                }

                if (property == null)
                {
                    throw new ArgumentException("Invalid procedure call or argument: no document property " + Index + ".");
                }

                return property;
            }
        }

        /// <summary>
        /// LinkToContent, Type and LinkSource are ignored and Value is kept as given. Office
        /// converts Value to the named property type and can link the property to content.
        /// </summary>
        public DocumentProperty Add(string Name, bool LinkToContent, object Type, object Value, object LinkSource)
        {
            Property property = new Property(this, Name, Value);
            _items.Add(property);
            return property;
        }

        public IEnumerator GetEnumerator()
        {
            // A copy, so a property can be deleted while the collection is enumerated.
            return _items.ToList().GetEnumerator();
        }

        /// <summary>Replaces the properties by those of the package's custom properties part (none if it has none).</summary>
        public void Load(Package package)
        {
            _items.Clear();
            Uri uri = new Uri(CustomPartUri, UriKind.Relative);
            if (!package.PartExists(uri))
            {
                return;
            }

            XDocument doc;
            using (Stream stream = package.GetPart(uri).GetStream(FileMode.Open, FileAccess.Read))
            {
                doc = XDocument.Load(stream);
            }

            foreach (XElement property in doc.Root.Elements(CustomNS + "property"))
            {
                XElement value = property.Elements().FirstOrDefault();
                if (value == null)
                {
                    continue;
                }

                string text = value.Value;
                switch (value.Name.LocalName)
                {
                    case "i4":
                    case "int":
                        _items.Add(new Property(this, (string)property.Attribute("name"), int.Parse(text, CultureInfo.InvariantCulture)));
                        break;
                    case "r8":
                        _items.Add(new Property(this, (string)property.Attribute("name"), double.Parse(text, CultureInfo.InvariantCulture)));
                        break;
                    case "bool":
                        _items.Add(new Property(this, (string)property.Attribute("name"), text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase)));
                        break;
                    case "filetime":
                        _items.Add(new Property(this, (string)property.Attribute("name"), DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal)));
                        break;
                    default:
                        _items.Add(new Property(this, (string)property.Attribute("name"), text));
                        break;
                }
            }
        }

        /// <summary>Writes the properties into the package's custom properties part, replacing the part.</summary>
        public void Save(Package package)
        {
            Uri uri = new Uri(CustomPartUri, UriKind.Relative);
            if (package.PartExists(uri))
            {
                foreach (PackageRelationship relationship in package.GetRelationshipsByType(CustomRelationshipType).ToList())
                {
                    package.DeleteRelationship(relationship.Id);
                }

                package.DeletePart(uri);
            }

            if (_items.Count == 0)
            {
                return;
            }

            XElement root = new XElement(CustomNS + "Properties", new XAttribute(XNamespace.Xmlns + "vt", VariantNS));
            int pid = 2;
            foreach (Property property in _items)
            {
                root.Add(new XElement(CustomNS + "property",
                    new XAttribute("fmtid", FormatId),
                    new XAttribute("pid", pid++),
                    new XAttribute("name", property.Name),
                    ToVariant(property.Value)));
            }

            PackagePart part = package.CreatePart(uri, CustomContentType, CompressionOption.Normal);
            using (Stream stream = part.GetStream(FileMode.Create, FileAccess.Write))
            {
                new XDocument(new XDeclaration("1.0", "UTF-8", "yes"), root).Save(stream);
            }

            package.CreateRelationship(uri, TargetMode.Internal, CustomRelationshipType);
        }

        private static XElement ToVariant(object value)
        {
            if (value is int || value is short || value is byte)
            {
                return new XElement(VariantNS + "i4", Convert.ToString(value, CultureInfo.InvariantCulture));
            }

            if (value is double || value is float || value is decimal || value is long)
            {
                return new XElement(VariantNS + "r8", Convert.ToString(value, CultureInfo.InvariantCulture));
            }

            if (value is bool)
            {
                return new XElement(VariantNS + "bool", (bool)value ? "true" : "false");
            }

            if (value is DateTime)
            {
                return new XElement(VariantNS + "filetime", ((DateTime)value).ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture));
            }

            return new XElement(VariantNS + "lpwstr", Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        private sealed class Property : DocumentProperty
        {
            private readonly DocumentPropertyCollection _owner;

            public Property(DocumentPropertyCollection owner, string name, object value)
            {
                _owner = owner;
                Name = name;
                Value = value;
            }

            public string Name { get; private set; }

            public object Value { get; set; }

            public void Delete()
            {
                _owner._items.Remove(this);
            }
        }
    }
}
