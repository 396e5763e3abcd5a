/*
 * Vertical text alignments; Top is 0, so an unset field holds Top.
 */
namespace EvraNo.Graphics
{
    public enum DlTextVerticalAlignment
    {
        Top,
        Middle,
        Baseline,
        Bottom,
    }
}
