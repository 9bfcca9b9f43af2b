/*
 * Describes one element placed on a quick grid section: its position and span, appearance, bound
 * metric, list or query source, validation flags, script handler strings and a back reference to
 * the QuickGridGrid that holds it. The default constructor sets most string members to empty and
 * sorting to NoSorting. The copy constructor builds a new element from an existing one through
 * ObjectCloner. Matrix membership is not stored on its own but is derived from MatrixID.
 */
using System;
using System.Runtime.Serialization;

using Brametix.Welvator.Models.Domain.Entities.Documents;
using Brametix.Welvator.Models.Domain.Entities.FileStore;
using Brametix.Welvator.Models.Domain.Entities.Legacy;
using Brametix.Welvator.Models.Domain.Entities.Legacy.FieldCodes;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Global.Utilities.Cloning;
using Brametix.Global.Utilities.IDs;


namespace Brametix.Welvator.Models.Domain.Entities.QuickGrids
{
    #region QuickGridElement
    /// <summary>
    /// The KnownType entries let DataContractSerializer accept a RelatedDocument or a User as the
    /// runtime value of a member whose declared type is broader, such as CustomObject, which is
    /// typed Object. Other runtime types are not in this list.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    [KnownType(typeof(RelatedDocument))]
    [KnownType(typeof(User))]
    public class QuickGridElement : EntityBase
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="QuickGridElement"/> class.
        /// </summary>
        public QuickGridElement()
        {
            // Strings are set to empty so a new element reads "" rather than null; QueryTokens is
            // left out and stays null. DataContract deserialization does not run this constructor,
            // so members absent from the payload come back null.
            this.BackgroundColor = string.Empty;
            this.Text = string.Empty;
            this.DefaultValue = string.Empty;
            this.IsDeleteColumn = false;
            this.Tooltip = string.Empty;
            this.EmptyItemText = string.Empty;
            this.FontName = string.Empty;
            this.FontSize = string.Empty;
            this.HorizontalAlign = string.Empty;
            this.Caption = string.Empty;
            this.ListSource = string.Empty;
            this.MetricSystemName = string.Empty;
            this.MetricValue = string.Empty;
            this.OnBlur = string.Empty;
            this.OnChange = string.Empty;
            this.OnClick = string.Empty;
            this.OnFocus = string.Empty;
            this.OnLoad = string.Empty;
            this.OnMouseOut = string.Empty;
            this.OnMouseOver = string.Empty;
            this.Sort = Sorting.NoSorting;
            this.SystemName = string.Empty;
            this.TextColor = string.Empty;
            this.UserRoles = string.Empty;
            this.RelativeDatePeriod = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="QuickGridElement"/> class.
        /// </summary>
        public QuickGridElement(QuickGridElement element)
        {
            // This constructor does not chain to the parameterless one, so the empty-string
            // defaults are not applied first. Values come from what ObjectCloner copies from
            // element, and a property it does not copy keeps its type default, such as null for a
            // string.
            ObjectCloner.CopyProperties(ObjectCloner.GetProperties<QuickGridElement>(), element, this, false);
        }

        #endregion Constructors

        #region Properties

        [DataMember]
        public bool AllowMultipleSelection { get; set; }

        [DataMember]
        public bool AllowNegativeValues { get; set; }

        /// <summary>
        /// AnchorDate is non-nullable and the default constructor leaves it alone, so it starts as
        /// DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime AnchorDate { get; set; }

        [DataMember]
        public string BackgroundColor { get; set; }

        /// <summary>
        /// ControlSource has no DataMember attribute, so DataContract serialization leaves it out,
        /// and it reads 0 after a round trip.
        /// </summary>
        public int ControlSource { get; set; }

        [FieldCodeString]
        [DataMember]
        public string Caption { get; set; }

        [DataMember]
        public int ColSpan { get; set; }

        [DataMember]
        public int Column { get; set; }

        [DataMember]
        public int Columns { get; set; }

        /// <summary>
        /// Control, Grid and CustomObject hold object references. Grid points back to the
        /// QuickGridGrid whose Elements list may hold this element.
        /// </summary>
        [DataMember]
        public QuickGridControl Control { get; set; }

        [DataMember]
        public Object CustomObject { get; set; }

        [FieldCodeString]
        [DataMember]
        public string DefaultValue { get; set; }

        [FieldCodeString]
        [DataMember]
        public string EmptyItemText { get; set; }

        [DataMember]
        public string FontName { get; set; }

        [DataMember]
        public string FontSize { get; set; }

        [DataMember]
        public QuickGridGrid Grid { get; set; }

        [DataMember]
        public int Height { get; set; }

        [DataMember]
        public string HorizontalAlign { get; set; }

        [DataMember]
        public ElvabexID ID { get; set; }

        [DataMember]
        public bool IsBold { get; set; }

        [DataMember]
        public bool IsDefault { get; set; }

        [DataMember]
        public bool IsDeleteColumn { get; set; }

        [DataMember]
        public bool IsItalic { get; set; }

        /// <summary>
        /// This value is derived and not serialized. A MatrixID of 3 gives true, while 0 or any
        /// negative value gives false, so changing MatrixID is the only way to change it.
        /// </summary>
        public bool IsMatrix { get { return this.MatrixID > 0; } }

        [DataMember]
        public bool IsReadOnly { get; set; }

        [DataMember]
        public bool IsRequired { get; set; }

        [DataMember]
        public bool IsTemplate { get; set; }

        [DataMember]
        public bool IsUnderline { get; set; }

        [DataMember, FieldCodeString]
        public string ListSource { get; set; }

        /// <summary>
        /// MatrixID and MatrixRow are stored as given. IsMatrix reads only MatrixID, so MatrixRow
        /// has no effect on it.
        /// </summary>
        [DataMember]
        public int MatrixID { get; set; }

        [DataMember]
        public int MatrixRow { get; set; }

        [DataMember]
        public int MaxLength { get; set; }

        [DataMember]
        public int MetricDataTypeID { get; set; }

        [DataMember]
        public ElvabexID MetricID { get; set; }

        [DataMember]
        public bool MetricIsInCalculation { get; set; }

        [DataMember]
        public int MetricPrecision { get; set; }

        [DataMember]
        public string MetricSystemName { get; set; }

        [FieldCodeString]
        [DataMember]
        public string MetricValue { get; set; }

        [FieldCodeString]
        [DataMember]
        public string OnBlur { get; set; }

        [FieldCodeString]
        [DataMember]
        public string OnChange { get; set; }

        [FieldCodeString]
        [DataMember]
        public string OnClick { get; set; }

        [FieldCodeString]
        [DataMember]
        public string OnFocus { get; set; }

        [FieldCodeString]
        [DataMember]
        public string OnLoad { get; set; }

        [FieldCodeString]
        [DataMember]
        public string OnMouseOut { get; set; }

        [FieldCodeString]
        [DataMember]
        public string OnMouseOver { get; set; }

        [DataMember]
        public int? QueryID { get; set; }

        [DataMember]
        public string QueryTokens { get; set; }

        [DataMember]
        public string RelativeDatePeriod { get; set; }

        [DataMember]
        public int Row { get; set; }

        [DataMember]
        public int Rows { get; set; }

        [DataMember]
        public int RowSpan { get; set; }

        [DataMember]
        public int Size { get; set; }

        [DataMember]
        public Sorting Sort { get; set; }

        [DataMember]
        public string SystemName { get; set; }

        [FieldCodeString]
        [DataMember]
        public string Text { get; set; }

        [DataMember]
        public string TextColor { get; set; }

        [FieldCodeString]
        [DataMember]
        public string Tooltip { get; set; }

        [DataMember]
        public string UserRoles { get; set; }

        [DataMember]
        public int Width { get; set; }

        #endregion Properties
    }
    #endregion QuickGridElement
}
