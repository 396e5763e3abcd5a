/*
 * Vertical path alignments; AlignNone, at 0, is the unset value.
 */
namespace EvraNo.Graphics.Helper
{
    public enum DlPathUtilsVerticalAlignmentMode
    {
        AlignNone,
        AlignTop,
        AlignMiddle,
        AlignBottom,
    }
}
