// Stand-in for the SkiaSharp.Views.Desktop package (SKControl, SKGLControl and their paint event
// arguments), which no registry here serves. SKControl paints for real: it draws a raster
// SKSurface of its client size and shows it on the control. There is no GL here, so SKGLControl
// paints the same way.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace SkiaSharp.Views.Desktop
{
    public class SKPaintSurfaceEventArgs : EventArgs
    {
        public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info)
        {
            Surface = surface;
            Info = info;
        }

        public SKSurface Surface { get; }
        public SKImageInfo Info { get; }
    }

    public class SKPaintGLSurfaceEventArgs : SKPaintSurfaceEventArgs
    {
        public SKPaintGLSurfaceEventArgs(SKSurface surface, SKImageInfo info) : base(surface, info)
        {
        }
    }

    public class SKControl : Control
    {
        public SKControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PaintRaster(e.Graphics, Width, Height, (surface, info) => OnPaintSurface(new SKPaintSurfaceEventArgs(surface, info)));
        }

        protected virtual void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            PaintSurface?.Invoke(this, e);
        }

        /// <summary>
        /// Lets paint draw on a raster surface over a bitmap of the given size, then shows the bitmap.
        /// </summary>
        internal static void PaintRaster(System.Drawing.Graphics graphics, int width, int height, Action<SKSurface, SKImageInfo> paint)
        {
            if (width <= 0 || height <= 0)
            {
                return;
            }
            SKImageInfo info = new SKImageInfo(width, height, SKColorType.Bgra8888, SKAlphaType.Premul);
            using (Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppPArgb))
            {
                BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, bitmap.PixelFormat);
                using (SKSurface surface = SKSurface.Create(info, data.Scan0, data.Stride))
                {
                    paint(surface, info);
                    surface.Canvas.Flush();
                }
                bitmap.UnlockBits(data);
                graphics.DrawImage(bitmap, 0, 0);
            }
        }
    }

    public class SKGLControl : Control
    {
        public SKGLControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public event EventHandler<SKPaintGLSurfaceEventArgs> PaintSurface;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            SKControl.PaintRaster(e.Graphics, Width, Height, (surface, info) => OnPaintSurface(new SKPaintGLSurfaceEventArgs(surface, info)));
        }

        protected virtual void OnPaintSurface(SKPaintGLSurfaceEventArgs e)
        {
            PaintSurface?.Invoke(this, e);
        }
    }
}
