/*
 * Path scaling modes with fixed values 0 to 3; None is the default.
 */
namespace EvraNo.Graphics.Helper
{
    public enum DlPathUtilsScalingMode
    {
        None = 0,
        Fill = 1,
        AspectFill = 2,
        AspectFit = 3,
    }
}
