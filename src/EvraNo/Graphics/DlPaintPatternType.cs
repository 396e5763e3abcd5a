/*
 * Built-in paint patterns valued from 0: six carbon fiber variants, one honeycomb and one round
 * mesh.
 */
namespace EvraNo.Graphics
{ 
    public enum DlPaintPatternType
    {
        CarbonFiber1 = 0,

        CarbonFiber2 = 1,
        CarbonFiber3 = 2,
        CarbonFiber4 = 3,
        CarbonFiber5 = 4,
        CarbonFiber6 = 5,

        Honeycomb1 = 6,

        MeshRound1 = 7
    }
}
