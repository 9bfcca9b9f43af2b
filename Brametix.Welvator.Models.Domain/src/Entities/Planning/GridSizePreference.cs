/*
 * Grid display preferences: public and save-level flags, optional column and row sizes, base and
 * alternate colors as strings, and switches for alternating rows and columns.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
    public class GridSizePreference
    {
        public bool isPublic { get; set; }
        public bool saveLevel { get; set; }
        public int? columnSize { get; set; }
        public int? rowSize { get; set; }
        public string baseColor { get; set; }
        public string altColor { get; set; }
        public bool showAltRow { get; set; }
        public bool showAltColumn { get; set; }
    }
}
