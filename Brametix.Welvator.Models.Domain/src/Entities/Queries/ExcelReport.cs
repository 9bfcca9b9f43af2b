/*
 * Serializable data-contract record of an Excel report definition. It holds a name and
 * description, up to five optional query IDs, a template ID, two availability flags and an
 * optional category. Each property reads and writes its private field with no checks, and the
 * class does not derive from EntityBase.
 */
using System;
using System.Runtime.Serialization;
namespace Brametix.Welvator.Models.Domain.Entities.Queries
{
    [Serializable]
    [DataContract]
    public class ExcelReport
    {
        #region Private Fields

        private int _id;
        private string _name;
        private string _description;
        /// <summary>
        /// The queries sit in five separate nullable slots rather than a list, so a report can
        /// refer to at most five queries. Null marks an unused slot, and nothing here requires the
        /// slots to be filled in order.
        /// </summary>
        private int? _queryID1;
        private int? _queryID2;
        private int? _queryID3;
        private int? _queryID4;
        private int? _queryID5;
        /// <summary>
        /// Not nullable, so an unset template ID reads as 0.
        /// </summary>
        private int _templateID;
        /// <summary>
        /// The two availability flags are independent of each other, and both default to false.
        /// </summary>
        private bool _availableToChartsAndReports;
        private bool _availableToProjects;
        /// <summary>
        /// Nullable, so a report may belong to no category.
        /// </summary>
        private int? _categoryID;
        #endregion Private Fields

        #region Public Properties

        [DataMember]
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [DataMember]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        [DataMember]
        public int? QueryID1
        {
            get { return _queryID1; }
            set { _queryID1 = value; }
        }

        [DataMember]
        public int? QueryID2
        {
            get { return _queryID2; }
            set { _queryID2 = value; }
        }

        [DataMember]
        public int? QueryID3
        {
            get { return _queryID3; }
            set { _queryID3 = value; }
        }

        [DataMember]
        public int? QueryID4
        {
            get { return _queryID4; }
            set { _queryID4 = value; }
        }

        [DataMember]
        public int? QueryID5
        {
            get { return _queryID5; }
            set { _queryID5 = value; }
        }

        [DataMember]
        public int TemplateID
        {
            get { return _templateID; }
            set { _templateID = value; }
        }

        [DataMember]
        public bool AvailableToChartsAndReports
        {
            get { return _availableToChartsAndReports; }
            set { _availableToChartsAndReports = value; }
        }

        [DataMember]
        public bool AvailableToProjects
        {
            get { return _availableToProjects; }
            set { _availableToProjects = value; }
        }

        [DataMember]
        public int? CategoryID
        {
            get { return _categoryID; }
            set { _categoryID = value; }
        }

        #endregion Public Properties
    }
}
