using System;
using System.Drawing;


namespace EvraNo.Graphics
{
    /*
     * To be able to draw on an .Net C# surface, we need 3 things:
     * Rendering Loop
     * Surface to render on
     *      SKControl
     * Renderer
     */

    public class DlGraphicsSKControl : SkiaSharp.Views.Desktop.SKControl, DlGraphicsViewRendererInterface
    {
        public System.WeakReference<DlGraphicsViewRendererInterface> myWeakReference { get; set; }

        protected readonly bool HardwareAccelerated;
        protected const bool DefaultAntialiasing = false;
        public DlGraphicsRenderer Renderer;

        public DlGraphicsSKControl(
            DlGraphicsRenderer renderer)
            : base()
        {
            // A weak reference to this control, so holding it alone does not keep the control
            // alive.
            myWeakReference = new System.WeakReference<DlGraphicsViewRendererInterface>(this);
            Renderer = renderer;
            // Tells the shared renderer that it paints on a CPU surface.
            Renderer.HardwareAccelerated = false;

            // Attach renderer to stop rendering if renderer no longer used
            DlAnimationRenderLoop.SubscribeViewForUpdate(this);
        }

        public DlGraphicsRenderer GetRenderer()
        {
            return Renderer;
        }

        /// <summary>
        /// The base call raises the PaintSurface event first, so any handlers draw before the
        /// renderer paints from its cache. Width and Height are in surface pixels.
        /// </summary>
        protected override void OnPaintSurface(SkiaSharp.Views.Desktop.SKPaintSurfaceEventArgs e)
        {
            base.OnPaintSurface(e);
            DlGraphicsPaintInfo paintInfo = new DlGraphicsPaintInfo();
            paintInfo.Surface = e.Surface;
            paintInfo.Canvas = e.Surface.Canvas;
            paintInfo.Width = e.Info.Width;
            paintInfo.Height = e.Info.Height;
            Renderer.PaintFromCache(paintInfo);
        }

        /// <summary>
        /// Refresh invalidates and repaints at once rather than waiting for a later paint message.
        /// </summary>
        public void InvalidateBaseView()
        {
            Refresh();
        }
    }
}
