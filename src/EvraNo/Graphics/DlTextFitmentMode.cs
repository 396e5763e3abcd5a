/*
 * Text fitting modes; Normal is 0, so an unset field holds Normal.
 */
namespace EvraNo.Graphics
{
    public enum DlTextFitmentMode
    {
        Normal = 0,
        FitX,
        Loose,
        Tight,
    }
}
