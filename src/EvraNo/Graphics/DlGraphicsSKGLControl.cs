/*
 * Hosts an OpenGL-backed SkiaSharp desktop surface that hands each paint to a DlGraphicsRenderer.
 * The constructor marks the renderer as hardware accelerated, sets a transparent background, and
 * subscribes the control to DlAnimationRenderLoop. InvalidateBaseView triggers a repaint. Each
 * OnPaintSurface wraps the surface, canvas and pixel size in a DlGraphicsPaintInfo for
 * PaintFromCache.
 */
using System;

namespace EvraNo.Graphics
{
    /*
     * To be able to draw on an .Net C# surface, we need 3 things:
     * Rendering Loop
     * Surface to render on
     *      SKControl
     * Renderer
     */

    public class DlGraphicsSKGLControl : SkiaSharp.Views.Desktop.SKGLControl, DlGraphicsViewRendererInterface
    {
        /// <summary>
        /// Lets holders refer to this control without keeping it alive.
        /// </summary>
        public System.WeakReference<DlGraphicsViewRendererInterface> myWeakReference { get; set; }

        protected readonly bool HardwareAccelerated;
        protected const bool DefaultAntialiasing = false;
        public DlGraphicsRenderer Renderer;

        public DlGraphicsSKGLControl(
            DlGraphicsRenderer renderer)
            : base()
        {
            myWeakReference = new System.WeakReference<DlGraphicsViewRendererInterface>(this);
            Renderer = renderer;
            // The raster DlGraphicsSKControl sets this to false instead.
            Renderer.HardwareAccelerated = true;
            this.BackColor = System.Drawing.Color.Transparent;
            base.BackColor = System.Drawing.Color.Transparent;

            // Attach renderer to stop rendering if renderer no longer used
            DlAnimationRenderLoop.SubscribeViewForUpdate(this);
        }

        public DlGraphicsRenderer GetRenderer()
        {
            return Renderer;
        }

        protected override void OnPaintSurface(SkiaSharp.Views.Desktop.SKPaintGLSurfaceEventArgs e)
        {
            base.OnPaintSurface(e);
            DlGraphicsPaintInfo paintInfo = new DlGraphicsPaintInfo();
            paintInfo.Surface = e.Surface;
            paintInfo.Canvas = e.Surface.Canvas;
            // Width and height are the surface's pixel size.
            paintInfo.Width = e.Info.Width;
            paintInfo.Height = e.Info.Height;
            Renderer.PaintFromCache(paintInfo);
        }

        public void InvalidateBaseView()
        {
            // Refresh invalidates the control and repaints it immediately.
            Refresh();
        }
    }
}
