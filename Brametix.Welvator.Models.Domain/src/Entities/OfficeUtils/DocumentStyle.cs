/*
 * Groups a fill pattern, fill color, a System.Drawing Font and a separate Color, with no
 * behaviour.
 */
using Brametix.Welvator.Models.Domain.Enums.OfficeUtils;
using System.Drawing;

namespace Brametix.Welvator.Models.Domain.Entities.OfficeUtils
{
    public class DocumentStyle
    {
        public FillPattern FillPattern { get; set; }

        public Color FillColor { get; set; }

        public Font Font { get; set; }

        public Color Color { get; set; }
    }
}
