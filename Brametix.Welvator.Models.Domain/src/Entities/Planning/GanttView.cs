/*
 * A View subtype that adds Gantt chart settings: object type and ID for the vertical axis and for
 * the start and end dates, precision, zoom and four display switches.
 */
using Brametix.Welvator.Models.Domain.Enums;

namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
    public class GanttView : View
    {
        /// <summary>
        /// Unlike GridView's, these types and IDs are non-nullable, so an unset view holds the enum
        /// default and 0.
        /// </summary>
        public ObjectType VerticalObjectType { get; set; }
        public int VerticalObjectId { get; set; }
        public ObjectType StartDateType { get; set; }
        public int StartDateId { get; set; }
        public ObjectType EndDateType { get; set; }
        public int EndDateId { get; set; }
        public int PrecisionTypeId { get; set; }
        public int Zoom { get; set; }
        public bool ShowMyProjects { get; set; }
        public bool ShowDateLine { get; set; }
        public bool ShowMilestones { get; set; }
        public bool ShowPhases { get; set; }
    }
}
