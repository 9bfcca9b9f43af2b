/*
 * Describes a control type that a quick grid element can use: its identity, names, rank, a
 * UIControl string, a set of Allow flags that name metric kinds and a set of Show flags. The type
 * is plain data and has no logic that reads these flags, so what they do is decided by whatever
 * code consumes it.
 */
using System;
using System.Runtime.Serialization;

using Brametix.Welvator.Models.Domain.Entities.Functions;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.QuickGrids
{
    #region QuickGridControl
    [DataContract]
    [Serializable]
    public class QuickGridControl : EntityBase
    {
        #region Properties

        [DataMember]
        public ElvabexID ID { get; set; }

        /// <summary>
        /// Element and QuickGridElement.Control refer to each other, but neither type assigns the
        /// other. The pair is linked only when the code that builds them sets both properties.
        /// </summary>
        [DataMember]
        public QuickGridElement Element { get; set; }

        [DataMember]
        public string SystemName { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int Rank { get; set; }

        [DataMember]
        public bool AllowDateMetric { get; set; }

        [DataMember]
        public bool AllowListMetric { get; set; }

        [DataMember]
        public bool AllowLocalElement { get; set; }

        [DataMember]
        public bool AllowLongStringMetric { get; set; }

        [DataMember]
        public bool AllowMultiSelectMetric { get; set; }

        [DataMember]
        public bool AllowNumberMetric { get; set; }

        [DataMember]
        public bool AllowStringMetric { get; set; }

        [DataMember]
        public bool ShowAllowNegative { get; set; }

        [DataMember]
        public bool ShowColumns { get; set; }

        [DataMember]
        public bool ShowText { get; set; }

        [DataMember]
        public bool ShowDefaultValue { get; set; }

        [DataMember]
        public bool ShowEmptyItemText { get; set; }

        [DataMember]
        public bool ShowTooltip { get; set; }

        [DataMember]
        public bool ShowLabel { get; set; }

        [DataMember]
        public bool ShowListSource { get; set; }

        [DataMember]
        public bool ShowMaxLength { get; set; }

        [DataMember]
        public bool ShowMetricSystemName { get; set; }

        [DataMember]
        public bool ShowReadOnly { get; set; }

        [DataMember]
        public bool ShowRequired { get; set; }

        [DataMember]
        public bool ShowRoles { get; set; }

        [DataMember]
        public bool ShowRows { get; set; }

        [DataMember]
        public bool ShowSize { get; set; }

        [DataMember]
        public bool ShowSort { get; set; }

        [DataMember]
        public string UIControl { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Unlike the other quick grid types, this constructor sets nothing. SystemName, Name,
        /// UIControl and Element start null, and every flag starts false.
        /// </summary>
        public QuickGridControl()
        { }

        #endregion Constructors
    }
    #endregion QuickGridControl
}
