/*
 * Horizontal text alignments; Left is 0, so an unset field holds Left.
 */
namespace EvraNo.Graphics
{
    public enum DlTextHorizontalAlignment
    {
        Left,
        Center,
        Right,
    }
}
