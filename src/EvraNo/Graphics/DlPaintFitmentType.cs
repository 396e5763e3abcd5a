/*
 * How paint fits an area: not at all, centered, aspect fit or fill, stretched, or tiled in three
 * ways.
 */
namespace EvraNo.Graphics
{ 
    public enum DlPaintFitmentType
    {
        None = 0,

        Center = 1,

        AspectFit = 2,

        AspectFill = 3,

        Fill = 4,

        TileClamp = 5,

        TileRepeat = 6,

        TileMirror = 7,
    }
}
