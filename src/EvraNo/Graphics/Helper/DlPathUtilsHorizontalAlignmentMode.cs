/*
 * Horizontal path alignments; AlignNone, at 0, is the unset value.
 */
namespace EvraNo.Graphics.Helper
{
    public enum DlPathUtilsHorizontalAlignmentMode
    {
        AlignNone,
        AlignLeft,
        AlignCenter,
        AlignRight,
    }
}
