/*
 * WPF SkiaSharp element that hosts a DlGraphicsRenderer. On construction it subscribes itself to
 * the animation render loop. On each WPF paint it passes the surface and its pixel size to the
 * renderer's PaintFromCache, which shows the cached frame. InvalidateBaseView lets callers through
 * the view interface request a WPF redraw.
 */
using EvraNo.Common;

using SkiaSharp;
using SkiaSharp.Views.WPF;

namespace EvraNo.Graphics
{
  public class DlGraphicsSKElement : SKElement, DlGraphicsViewRendererInterface
  {
    public System.WeakReference<DlGraphicsViewRendererInterface> myWeakReference { get; set; }
    protected readonly bool HardwareAccelerated;
    protected const bool DefaultAntialiasing = false;

    public DlGraphicsRenderer Renderer;

    public DlGraphicsSKElement(DlGraphicsRenderer renderer)
    {
      // Holds a weak reference to this element, exposed through the view renderer interface.
      myWeakReference = new System.WeakReference<DlGraphicsViewRendererInterface>(this);

      Renderer = renderer;
      // Always requests hardware acceleration; the renderer drops back to raster layers when the
      // surface has no GPU context.
      Renderer.HardwareAccelerated = true;

      DlAnimationRenderLoop.SubscribeViewForUpdate(this);
    }

    public DlGraphicsRenderer GetRenderer()
    {
      return (Renderer);
    }

    protected override void OnPaintSurface(SkiaSharp.Views.Desktop.SKPaintSurfaceEventArgs e)
    {
      base.OnPaintSurface(e);

      DlGraphicsPaintInfo paintInfo = new DlGraphicsPaintInfo();

      paintInfo.Surface = e.Surface;
      paintInfo.Canvas = e.Surface.Canvas;
      // The size comes from e.Info in pixels, not WPF device-independent units, so it matches the
      // surface being drawn.
      paintInfo.Width = e.Info.Width;
      paintInfo.Height = e.Info.Height;

      Renderer.PaintFromCache(paintInfo);
    }

    public void InvalidateBaseView()
    {
      this.InvalidateVisual();
    }
  }
}
