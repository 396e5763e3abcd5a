using SkiaSharp;

namespace EvraNo.Graphics
{
    public static class DlGraphics
    {
        /// <summary>
        /// A new antialiased paint; the caller owns and disposes it.
        /// </summary>
        public static SKPaint GetNewSKPaintWithDefaults()
        {
            return new SKPaint
            {
                IsAntialias = true,
                FilterQuality = SKFilterQuality.High,
            };
        }
    }
}
