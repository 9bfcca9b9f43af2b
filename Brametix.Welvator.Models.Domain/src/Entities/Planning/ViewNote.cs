using System;

namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
    /// <summary>
    /// Sticky note placed on a planning view, keyed to that view by ViewId and positioned with
    /// decimal coordinates so fractional placement survives storage.
    /// </summary>
    public class ViewNote
    {
        #region Properties

        /// <summary>
        /// Identifier of the note; 0 is the default on a new instance.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// User defined text
        /// </summary>
        public string Note { get; set; }
        /// <summary>
        /// The Id of the view the note belongs to
        /// </summary>
        public int ViewId { get; set; }

        #region Position/size related to the note

        /// <summary>
        /// Note's position: X value
        /// </summary>
        public decimal PositionX { get; set; }
        /// <summary>
        /// Note's position: Y value
        /// </summary>
        public decimal PositionY { get; set; }
        /// <summary>
        /// Height of note
        /// </summary>
        public decimal Height { get; set; }
        /// <summary>
        /// Width of note
        /// </summary>
        public decimal Width { get; set; }

        #endregion

        #region Activity related to the note

        /// <summary>
        /// The Id of the person that created the note
        /// </summary>
        public int CreatedBy { get; set; }
        /// <summary>
        /// The date the note was created
        /// </summary>
        public DateTime CreatedDate { get; set; }

        #endregion
        #endregion
    }
}
