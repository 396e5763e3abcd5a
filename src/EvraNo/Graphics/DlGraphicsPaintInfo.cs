using SkiaSharp;

namespace EvraNo.Graphics
{
    /// <summary>
    /// What a paint call draws on: the surface, its canvas and the size in pixels. Canvas is a field
    /// so that paints can pass it by reference.
    /// </summary>
    public class DlGraphicsPaintInfo
    {
        public int Width;
        public int Height;
        public SKSurface Surface;
        public SKCanvas Canvas;
    }
}
