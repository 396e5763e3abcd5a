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

        /// <summary>
        /// Lets OnPaintSurface draw on a raster surface over a bitmap of the client size, then shows
        /// the bitmap.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Width <= 0 || Height <= 0)
            {
                return;
            }
            SKImageInfo info = new SKImageInfo(Width, Height, SKColorType.Bgra8888, SKAlphaType.Premul);
            using (Bitmap bitmap = new Bitmap(Width, Height, PixelFormat.Format32bppPArgb))
            {
                BitmapData data = bitmap.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.WriteOnly, bitmap.PixelFormat);
                using (SKSurface surface = SKSurface.Create(info, data.Scan0, data.Stride))
                {
                    OnPaintSurface(new SKPaintSurfaceEventArgs(surface, info));
                    surface.Canvas.Flush();
                }
                bitmap.UnlockBits(data);
                e.Graphics.DrawImage(bitmap, 0, 0);
            }
        }

        protected virtual void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            PaintSurface?.Invoke(this, e);
        }
    }

    public class SKGLControl : SKControl
    {
        public new event EventHandler<SKPaintGLSurfaceEventArgs> PaintSurface;

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            OnPaintSurface(new SKPaintGLSurfaceEventArgs(e.Surface, e.Info));
        }

        protected virtual void OnPaintSurface(SKPaintGLSurfaceEventArgs e)
        {
            PaintSurface?.Invoke(this, e);
        }
    }
}
