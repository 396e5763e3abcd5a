/*
 * Stock colour set names; None is 0, so an unset field holds None, and the others follow in order.
 */
namespace EvraNo.Graphics
{
    public enum DlThemeStockColorSet
    {
        None,
        White,
        Silver,
        Gray,
        Black,
        Red,
        Maroon,
        Orange,
        Yellow,
        Olive,
        Lime,
        Green,
        Aqua,
        Teal,
        Blue,
        Navy,
        Fuschia,
        Purple,
    }
}
