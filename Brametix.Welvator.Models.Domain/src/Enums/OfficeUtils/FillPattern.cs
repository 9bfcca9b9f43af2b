/*
 * Cell fill patterns with implicit values counting from 0, so None is 0, Solid 1 and Gray6 18;
 * reordering or inserting members changes every later number.
 */
namespace Brametix.Welvator.Models.Domain.Enums.OfficeUtils
{
    public enum FillPattern
    {
        None,
        Solid,
        Gray50,
        Gray75,
        Gray25,
        HorizontalStripe,
        VerticalStripe,
        ReverseDiagonalStripe,
        DiagonalStripe,
        DiagonalCrosshatch,
        ThickDiagonalCrosshatch,
        ThinHorizontalStripe,
        ThinVerticalStripe,
        ThinReverseDiagonalStripe,
        ThinDiagonalStripe,
        ThinHorizontalCrosshatch,
        ThinDiagonalCrosshatch,
        Gray12,
        Gray6
    }
}
