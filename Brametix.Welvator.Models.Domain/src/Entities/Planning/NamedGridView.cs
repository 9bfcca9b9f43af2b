namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    ///   This is the main object for the Planning views.  It has most of the necessary information needed to run a view.
    /// </summary>
    public class NamedGridView
    {
        /// <summary>
        ///   Gets or sets the ID.
        /// </summary>
        /// <value>The ID.</value>
        public int Id { get; set; }

        /// <summary>
        ///   Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        ///   Gets or sets the horizontal object type.
        /// </summary>
        /// <value>
        ///   The horizontal object type.
        /// </value>
        public int HorizontalObjectType { get; set; }

        /// <summary>
        ///   Gets or sets the horizontal object id.
        /// </summary>
        /// <value>
        ///   The horizontal object id.
        /// </value>
        public int HorizontalObjectId { get; set; }

        /// <summary>
        ///   Gets or sets the category.
        /// </summary>
        /// <value>The category.</value>
        public string Category { get; set; }

        /// <summary>
        ///   Gets or sets a value indicating whether [horizontal is meta data].
        /// </summary>
        /// <value><c>true</c> if [horizontal is meta data]; otherwise, <c>false</c>.</value>
        public bool HorizontalIsMetadata { get; set; }

        /// <summary>
        ///   Gets or sets the horizontal start date.
        /// </summary>
        /// <value>The horizontal start date.</value>
        public DateTime? HorizontalStartDate { get; set; }

        /// <summary>
        ///   Gets or sets the filter settings.
        /// </summary>
        /// <value>The filter settings.</value>
        public string FilterSettings { get; set; }

        /// <summary>
        ///   Gets or sets the relationships.
        /// </summary>
        /// <value>The relationships.</value>
        public string Relationships { get; set; }

        /// <summary>
        ///   Gets or sets a value indicating whether [vertical is meta data].
        /// </summary>
        /// <value><c>true</c> if [vertical is meta data]; otherwise, <c>false</c>.</value>
        public bool VerticalIsMetaData { get; set; }

        /// <summary>
        ///   Gets or sets the vertical Object type.
        /// </summary>
        /// <value>The vertical Object type.</value>
        public int VerticalObjectType { get; set; }

        /// <summary>
        ///   Gets or sets the vertical Object id.
        /// </summary>
        public int VerticalObjectId { get; set; }

        /// <summary>
        ///   Gets or sets the vertical start date.
        /// </summary>
        /// <value>The vertical start date.</value>
        public DateTime? VerticalStartDate { get; set; }

        /// <summary>
        ///   Gets or sets the height of the row.
        /// </summary>
        /// <value>The height of the row.</value>
        public int? RowHeight { get; set; }

        /// <summary>
        ///   Gets or sets the width of the column.
        /// </summary>
        /// <value>The width of the column.</value>
        public int? ColumnWidth { get; set; }

        /// <summary>
        ///   Gets or sets a value indicating whether this instance is public.
        /// </summary>
        public bool IsPublic { get; set; }

        /// <summary>
        ///   Gets or sets a value indicating whether [save level].
        /// </summary>
        /// <value><c>true</c> if [save level]; otherwise, <c>false</c>.</value>
        public bool SaveLevel { get; set; }

        /// <summary>
        ///   Gets or sets a value indicating whether this instance is every other row colored.
        /// </summary>
        public bool ShowAlternatingRowColor { get; set; }

        /// <summary>
        ///   Gets or sets a value indicating whether this instance [show alternating column color].
        /// </summary>
        public bool ShowAlternatingColumnColor { get; set; }

        /// <summary>
        ///   Gets or sets the color of the base hEX.
        /// </summary>
        /// <value>The color of the base hEX.</value>
        public string BaseHexColor { get; set; }

        /// <summary>
        ///   Gets or sets the color of the alternating hEX.
        /// </summary>
        /// <value>The color of the alternating hEX.</value>
        public string AlternatingHexColor { get; set; }

        /// <summary>
        ///   Gets or sets the owner id.
        /// </summary>
        public int OwnerId { get; set; }

        /// <summary>
        ///   Gets or sets the horizontal timeperiods.
        /// </summary>
        public List<NamedGridViewTimePeriod> HorizontalTimePeriods { get; set; }

        /// <summary>
        ///   Gets or sets the vertical timeperiods.
        /// </summary>
        public List<NamedGridViewTimePeriod> VerticalTimePeriods { get; set; }

        /// <summary>
        /// Optional link to a parent view. Null means the view has no parent.
        /// </summary>
        public int? ParentID { get; set; }

        /// <summary>
        /// User identifiers attached to the view, separate from OwnerId.
        /// </summary>
        public List<int> Users { get; set; }

        /// <summary>
        ///   Gets or sets the name of the scenario.
        /// </summary>
        /// <value>The name of the scenario.</value>
        public string ScenarioName { get; set; }
    }
}
