/*
 * Lists, for a matrix import, one entry per matrix with its system name, a combined pair of
 * reference table ids and whether each of its two tables is present. The outer model serializes
 * only its private list field. Callers reach that list through a read-only property, so they fill
 * it by adding entries rather than assigning a new list.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities;
using Brametix.Welvator.Models.Domain.Entities.Matrices;
using Brametix.Global.Utilities.Configuration.Settings;
using Brametix.Global.Utilities.Configuration.Settings.Web;

namespace Brametix.Welvator.Models.Domain.ViewModels.ImportExport
{
    [Serializable]
    [DataContract]
    public class MatrixImportViewModel : EntityBase
    {
        /// <summary>
        /// The data member sits on the field rather than on the get-only property, which lets the
        /// serializer write the list straight into the field even though there is no setter.
        /// </summary>
        [DataMember]
        private List<MatrixImportMetaData> _matrixImportViewData;

        public List<MatrixImportMetaData> MatrixImportViewData
        {
            get { return _matrixImportViewData; }
        }

        public MatrixImportViewModel()
        {
            _matrixImportViewData = new List<MatrixImportMetaData>();
        }

        public class MatrixImportMetaData
        {
            private string matrixSystemName;
            private string referenceTableIDs;
            private bool configTableExists;
            private bool dataTableExists;

            public string MatrixSystemName
            {
                get { return matrixSystemName; }
                set { matrixSystemName = value; }
            }
            public string ReferenceTableIDs
            {
                get { return referenceTableIDs; }
                set { referenceTableIDs = value; }
            }
            public bool ConfigTableExists
            {
                get { return configTableExists; }
                set { configTableExists = value; }
            }
            public bool DataTableExists
            {
                get { return dataTableExists; }
                set { dataTableExists = value; }
            }

            public MatrixImportMetaData()
            { }

            /// <summary>
            /// Builds an entry from two optional table ids, deriving both the joined id string and
            /// the two presence flags from them.
            /// </summary>
            public MatrixImportMetaData(string matrixName, int? configId, int? dataId)
            {
                matrixSystemName = matrixName;
                // Joins both ids with the configured SystemDelimiter setting; a null id
                // concatenates as an empty string, so configId 12 with dataId null yields "12",
                // then the delimiter, then nothing.
                referenceTableIDs = configId + Settings.Current["SystemDelimiter"] + dataId;
                // A table counts as present only for a positive id: null, 0 and -1 all give false,
                // while 7 gives true.
                this.configTableExists = configId.HasValue && configId.Value > 0 ? true : false;
                this.dataTableExists = dataId.HasValue && dataId.Value > 0 ? true : false;
            }
        }
    }
}
