using System.Linq;

namespace EvraNo.Graphics
{
    public enum DlPaintEffectType
    {
        None = 0,

        /// <summary>
        /// Values 1 through 9 are unused, and effects start at 10.
        /// </summary>
        GradientLinear = 10,

        GradientRadial = 11,

        GradientSweep = 12,


        ShadowLeft = 13, // Adds glow to the left side
        ShadowTop = 14, // Adds glow to the top side
        ShadowRight = 15, // Adds glow to the right side
        ShadowBottom = 16, // Adds glow to the bottom side

        ShadowTopLeft = 17, // Adds glow to the top-left side
        ShadowTopRight = 18, // Adds glow to the top-right side
        ShadowBottomLeft = 19, // Adds glow to the bottom-left side
        ShadowBottomRight = 20, // Adds glow to the bottom-right side


        ShadowRoundCenter = 21,// Adds glow color from the edges of a circle to the center

        ShadowRoundEdge = 22, // Adds darker color from the edges of a circle to the center


        NoiseFractal = 23,


        NoiseTurbulence = 24,


        /// <summary>
        /// Declared here but numbered 30, above OutlineShapeDashed (29). Order by value, not by
        /// position in this list.
        /// </summary>
        LightingDiffuse = 30,


        Blur = 25,

        OuterDropShadow = 26,

        InnerDropShadow = 27,


        OutlineShapeSolid = 28,

        OutlineShapeDashed = 29,


        // Manufacturer Logos
        Picture_CompanyLogo = 31,
        Picture_ProductLogo = 32,
    }
}
