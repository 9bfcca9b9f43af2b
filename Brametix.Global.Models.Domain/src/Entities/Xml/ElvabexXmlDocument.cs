using System.Xml.Linq;

namespace Brametix.Global.Models.Domain.Entities.Xml
{
    /// <summary>
    /// Wrapper class for Elvabex XML creation
    /// </summary>
    public class ElvabexXmlDocument
    {
        #region Public Members

        /// <summary>
        /// Namespace constant for data types in ElvabexXml packets
        /// </summary>
        public const string DatatypesNamespace = "urn:schemas-microsoft-com:datatypes";

        /// <summary>
        /// Names of various base level xml data nodes
        /// </summary>
        public const string DataName = "data";

        /// <summary>
        /// Name of the rpdata node.
        /// </summary>
        public const string PlanDataName = "rpdata"; 

        /// <summary>
        /// Name of the mxdata node.
        /// </summary>
        public const string MatrixDataName = "mxdata";

        /// <summary>
        /// Name of the mdata node.
        /// </summary>
        public const string MetaDataName = "mdata";

        /// <summary>
        /// Row lement name
        /// </summary>
        public const string RowName = "row";

        /// <summary>
        /// Deliverable activities element name
        /// </summary>
        public const string DeliverablesActivitiesName = "deliverablesactivities";

        /// <summary>
        /// Deliverable element name for smart excel
        /// </summary>
        public const string SmartExcelDeliverablesName = "deliverables";

        /// <summary>
        /// Activities element name for smart excel
        /// </summary>
        public const string SmartExcelActivitiesName = "activities";

		/// <summary>
		/// The root element is in no namespace; only the data element and its rows carry rowset
		/// namespaces.
		/// </summary>
		public static XName ElvabexXmlName = XName.Get("sgmxml");

		public static XNamespace SNamespace = (XNamespace)"uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882";

		public static XNamespace DataTypeNamespace = (XNamespace)"uuid:C2F41010-65B3-11d1-A29F-00AA00C14882";

		public static XNamespace RowSetNamespace = (XNamespace)"urn:schemas-microsoft-com:rowset";

		public static XNamespace ZNamespace = (XNamespace)"#RowsetSchema";

		/// <summary>
		/// These names form the xmlns:s, xmlns:dt, xmlns:rs and xmlns:z declarations, the same four
		/// prefixes the constructor declares.
		/// </summary>
		public static XName SName = XNamespace.Xmlns + "s";

		public static XName DataTypeName = XNamespace.Xmlns + "dt";

		public static XName RowSetName = XNamespace.Xmlns + "rs";

		public static XName ZName = XNamespace.Xmlns + "z";

		public static XName ProjectIDName = XName.Get("p");

		public static XName MetricName = XName.Get("m");

		public static XName ValueName = XName.Get("v");

		public static XName ListName = XName.Get("l");

		public static XName MatrixName = XName.Get("x");

		public static XName MatrixMetricSystemName = XName.Get("mm");

		public static XName MatrixRowIndexName = XName.Get("mr");

		public static XName RowIndexName = XName.Get("r");

		public static XName ColumnIndexName = XName.Get("c");

		public static XName ColsName = XName.Get("cols");

        #endregion

        #region Private Members

        private XElement _root;
        private XElement _data;

        #endregion

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ElvabexXmlDocument()
        {
            XNamespace sNamespace = "uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882";
            XNamespace dataTypeNamespace = "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882";
            XNamespace rowsetNamespace = "urn:schemas-microsoft-com:rowset";
            XNamespace zNamespace = "#RowsetSchema";

            // The data element is in the rowset namespace, so it serializes as rs:data once the rs
            // prefix is declared on the root.
            _data = new XElement(rowsetNamespace + DataName);

            // Declaring the prefixes on the root lets descendants reuse them, so rows print as
            // z:row and data as rs:data without repeated declarations.
            _root = new XElement(ElvabexXmlName,
                                                  new XAttribute(XNamespace.Xmlns + "s", sNamespace.NamespaceName),
                                                  new XAttribute(XNamespace.Xmlns + "dt", dataTypeNamespace.NamespaceName),
                                                  new XAttribute(XNamespace.Xmlns + "rs", rowsetNamespace.NamespaceName),
                                                  new XAttribute(XNamespace.Xmlns + "z", zNamespace.NamespaceName),
                                                  _data);
        }

        /// <summary>
        /// Returns an empty row.
        /// </summary>
        /// <returns></returns>
        public static XElement GetEmptyRow()
        {
            XNamespace zNamespace = "#RowsetSchema";
            // Rows belong to the #RowsetSchema namespace and print with the z prefix declared on
            // the root.
            return new XElement(zNamespace + RowName);
        }
        
        public override string ToString()
        {
            // Returns indented XML of the root without an XML declaration.
            return _root.ToString();
        }

        /// <summary>
        /// Adds a row.
        /// </summary>
        /// <param name="row"></param>
        public void AddRow(XElement row)
        {
            // Rows are appended in call order and are not checked; any element in any namespace is
            // accepted.
            _data.Add(row);
        }
    }
}
