/*
 * Describes one section of a quick grid: its layout size, collapse state, matrix settings, the
 * elements it holds and a back reference to the owning QuickGrid.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Brametix.Welvator.Models.Domain.Entities.Legacy.FieldCodes;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.QuickGrids
{
    #region QuickGridGrid

    [Serializable]
    [DataContract]
    public class QuickGridGrid : EntityBase
    {
        public QuickGridGrid()
        {
            this.Elements = new List<QuickGridElement>();
            this.Name = string.Empty;
            this.Tooltip = string.Empty;

            // The new QuickGrid is a fresh object whose Grids list does not contain this section.
            // To link the two, replace this reference and add the section to the owner's Grids.
            // QuickGrid's constructor creates no sections, so the two constructors do not recurse.
            this.QuickGrid = new QuickGrid();
        }

        [DataMember]
        public int Columns { get; set; }

        [FieldCodeList]
        [DataMember]
        public List<QuickGridElement> Elements { get; set; }

        [DataMember]
        public ElvabexID ID { get; set; }

        [DataMember]
        public bool IsCollapsed { get; set; }

        [DataMember]
        public bool IsCollapsible { get; set; }

        /// <summary>
        /// This follows the same rule as QuickGridElement.IsMatrix: a MatrixID of 2 gives true and
        /// 0 gives false. MatrixSystemName and MatrixTemplateRowElements get no default and start
        /// null.
        /// </summary>
        public bool IsMatrix { get { return 0 < this.MatrixID; } }

        [DataMember]
        public int MatrixID { get; set; }

        [DataMember]
        public string MatrixSystemName { get; set; }

        [FieldCodeList]
        [DataMember]
        public List<QuickGridElement> MatrixTemplateRowElements { get; set; }

        [FieldCodeString]
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public QuickGrid QuickGrid { get; set; }

        [DataMember]
        public int Rank { get; set; }

        [DataMember]
        public int Rows { get; set; }

        [DataMember]
        public bool ShowTotalsRow { get; set; }

        [FieldCodeString]
        [DataMember]
        public string Tooltip { get; set; }
    }

    #endregion QuickGridGrid
}
