/*
 * Double-buffered renderer with a separate background layer. Its three layers are either raster
 * SKSurfaces or SKPicture recordings, depending on hardware acceleration. The host view calls
 * PaintFromCache on every paint: it rebuilds the layers when the size changes, then blits the
 * visible layer. Render builds a new frame in the cache layer. It repaints the background into its
 * own layer only when flagged, composites that layer under the foreground, then swaps the cache
 * and visible layers. Subclasses supply the drawing by overriding OnPaintCanvasBackground and
 * OnPaintCanvasForeground.
 */
using EvraNo.Common;
using SkiaSharp;

namespace EvraNo.Graphics
{
  public class DlGraphicsRenderer
  {
    public bool HardwareAccelerated = true;
    /// <summary>
    /// Typed as object so each field can hold either an SKSurface or an SKPicture; the same objects
    /// also serve as lock targets in Render and PaintFromCache.
    /// </summary>
    private object VisibleLayer = null;
    private object CacheLayer = null;
    private object BackgroundLayer = null;
    /// <summary>
    /// Set by PaintFromCache and read by Render, which builds frames at this size rather than at
    /// the cache size.
    /// </summary>
    protected int RenderSizeX = 0;
    protected int RenderSizeY = 0;
    private int CacheSizeX = 0;
    private int CacheSizeY = 0;
    private bool NeedToPaintForeground = true;
    private bool NeedToPaintBackground = true;
    /// <summary>
    /// Millisecond timings of the most recent foreground and background passes, measured with
    /// Time.GetCurrentTimeMillis.
    /// </summary>
    private ulong ForegroundRenderTime = 0;
    private ulong BackgroundRenderTime = 0;
    /// <summary>
    /// Assigning any value, true or false, calls MarkForRepaint(). Assignment can only raise the
    /// foreground flag, never clear it.
    /// </summary>
    public bool RepaintNeeded { get { return (NeedToPaintForeground || NeedToPaintBackground); } set { MarkForRepaint(); } }
    public bool InvalidateNeeded { get; set; } = false;

    public DlGraphicsRenderer()
    {
    }

    /// <summary>
    /// Passing false leaves a background repaint requested earlier pending; only Render clears it.
    /// </summary>
    public void MarkForRepaint(bool bInvalidateBackground = false)
    {
      NeedToPaintBackground = NeedToPaintBackground || bInvalidateBackground;
      NeedToPaintForeground = true;
      // Signals the host that a new frame should be shown.
      InvalidateNeeded = true;
    }

    public virtual void GenerateCacheSurfaces(DlGraphicsPaintInfo paintInfo)
    {
      // Layers are disposed only when all three are the same kind. On the first call all are null,
      // so nothing is disposed.
      if ((VisibleLayer is SKSurface) && (CacheLayer is SKSurface) && (BackgroundLayer is SKSurface))
      {
        (VisibleLayer as SKSurface)?.Dispose();
        (CacheLayer as SKSurface)?.Dispose();
        (BackgroundLayer as SKSurface)?.Dispose();
      }

      if ((VisibleLayer is SKPicture) && (CacheLayer is SKPicture) && (BackgroundLayer is SKPicture))
      {
        (VisibleLayer as SKPicture)?.Dispose();
        (CacheLayer as SKPicture)?.Dispose();
        (BackgroundLayer as SKPicture)?.Dispose();
      }

      CacheSizeX = paintInfo.Width;
      CacheSizeY = paintInfo.Height;

      // With no GPU context on the target surface, the renderer falls back to raster layers. The
      // flag stays false for later calls.
      if (HardwareAccelerated && paintInfo.Surface.Context == null)
      {
        HardwareAccelerated = false;
      }

      if (HardwareAccelerated && paintInfo.Surface.Context != null)
      {

        // Empty pictures sized to the canvas act as placeholders, so Render's picture branch has
        // valid objects to dispose and replay before any real frame exists.
        SKPictureRecorder recorder = new SKPictureRecorder();
        recorder.BeginRecording(new SKRect(0, 0, paintInfo.Width, paintInfo.Height));
        VisibleLayer = recorder.EndRecording();

        recorder.BeginRecording(new SKRect(0, 0, paintInfo.Width, paintInfo.Height));
        CacheLayer = recorder.EndRecording();

        recorder.BeginRecording(new SKRect(0, 0, paintInfo.Width, paintInfo.Height));
        BackgroundLayer = recorder.EndRecording();
        recorder.Dispose();
      }
      else
      {
        // Raster layers match the target's pixel size, using SKImageInfo's default color and alpha
        // settings.
        VisibleLayer = SKSurface.Create(new SKImageInfo(paintInfo.Width, paintInfo.Height));
        CacheLayer = SKSurface.Create(new SKImageInfo(paintInfo.Width, paintInfo.Height));
        BackgroundLayer = SKSurface.Create(new SKImageInfo(paintInfo.Width, paintInfo.Height));
      }

      // New layers are blank, so both the background and foreground passes must run.
      MarkForRepaint(true);
    }

    public void PaintFromCache(DlGraphicsPaintInfo paintInfo)
    {
      RenderSizeX = paintInfo.Width;
      RenderSizeY = paintInfo.Height;

      // Example: a resize from 300x200 to 400x200 no longer matches CacheSizeX. The layers are
      // rebuilt and a frame is rendered before this paint blits anything.
      if (VisibleLayer == null || CacheLayer == null || BackgroundLayer == null || paintInfo.Width != CacheSizeX || paintInfo.Height != CacheSizeY)
      {
        GenerateCacheSurfaces(paintInfo);
        Render();
        // Render has just cleared the background flag, so this sets both flags again and the next
        // Render repaints the background once more.
        MarkForRepaint(true);
      }

      if (VisibleLayer != null)
      {
        lock (VisibleLayer)
        {
          if (VisibleLayer is SKSurface)
          {
            using (SKPaint paint = DlGraphics.GetNewSKPaintWithDefaults())
            {
              // Src blend replaces the target's pixels, alpha included, so nothing already on the
              // target shows through the cached frame.
              paint.BlendMode = SKBlendMode.Src;
              paintInfo.Canvas.DrawSurface(VisibleLayer as SKSurface, new SKPoint(0, 0), paint);
            }
          }
          else if (VisibleLayer is SKPicture)
          {
            using (SKPaint paint = DlGraphics.GetNewSKPaintWithDefaults())
            {
              paint.BlendMode = SKBlendMode.Src;
              paintInfo.Canvas.DrawPicture(VisibleLayer as SKPicture, paint);
            }
          }
        }
      }
    }

    public void Render()
    {
      // Nothing is drawn, and InvalidateNeeded is not set, until GenerateCacheSurfaces has created
      // all three layers.
      if (VisibleLayer != null && CacheLayer != null && BackgroundLayer != null)
      {
        if (VisibleLayer is SKSurface)
        {
          // If the layer kinds are mixed, nothing is drawn, but InvalidateNeeded is still set at
          // the end.
          if ((CacheLayer is SKSurface) && (BackgroundLayer is SKSurface))
          {
            lock (CacheLayer)
            {
              DlGraphicsPaintInfo paintInfo = new DlGraphicsPaintInfo();
              paintInfo.Width = RenderSizeX;
              paintInfo.Height = RenderSizeY;
              paintInfo.Surface = CacheLayer as SKSurface;
              paintInfo.Canvas = (CacheLayer as SKSurface).Canvas;

              // The background is repainted only when flagged. Otherwise the layer from an earlier
              // pass is reused, so a frame that changes only foreground content skips the
              // background hook.
              if (NeedToPaintBackground)
              {
                DlGraphicsPaintInfo backgroundPaintInfo = new DlGraphicsPaintInfo();
                backgroundPaintInfo.Width = RenderSizeX;
                backgroundPaintInfo.Height = RenderSizeY;
                backgroundPaintInfo.Surface = BackgroundLayer as SKSurface;
                backgroundPaintInfo.Canvas = (BackgroundLayer as SKSurface).Canvas;

                ulong loopStart = Time.GetCurrentTimeMillis();
                OnPaintCanvasBackground(backgroundPaintInfo);
                BackgroundRenderTime = Time.GetCurrentTimeMillis() - loopStart;
                NeedToPaintBackground = false;
              }

              paintInfo.Canvas.Clear(SKColors.Transparent);

              using (SKPaint paint = DlGraphics.GetNewSKPaintWithDefaults())
              {
                // The default paint composites over the transparent cache, putting the background
                // under the foreground that is drawn next.
                paintInfo.Canvas.DrawSurface(BackgroundLayer as SKSurface, new SKPoint(0, 0), paint);
              }

              {
                ulong loopStart = Time.GetCurrentTimeMillis();
                OnPaintCanvasForeground(paintInfo);
                ForegroundRenderTime = Time.GetCurrentTimeMillis() - loopStart;
              }

              // The swap happens under the same visible-layer lock PaintFromCache takes before
              // drawing. The finished frame becomes the visible layer, and the old visible layer
              // becomes the next cache.
              lock (VisibleLayer)
              {
                object swap = VisibleLayer;
                VisibleLayer = CacheLayer;
                CacheLayer = swap;
              }
            }
          }
        }
        else if (VisibleLayer is SKPicture && CacheLayer is SKPicture && BackgroundLayer is SKPicture)
        {
          lock (CacheLayer)
          {
            // Recorded pictures cannot be drawn into again, so each frame is recorded with a fresh
            // recorder.
            SKPictureRecorder visibleRecorder = new SKPictureRecorder();

            DlGraphicsPaintInfo paintInfo = new DlGraphicsPaintInfo();
            paintInfo.Width = RenderSizeX;
            paintInfo.Height = RenderSizeY;
            paintInfo.Surface = null;
            paintInfo.Canvas = visibleRecorder.BeginRecording(new SKRect(0, 0, RenderSizeX, RenderSizeY));

            if (NeedToPaintBackground)
            {
              SKPictureRecorder recorder = new SKPictureRecorder();

              DlGraphicsPaintInfo backgroundPaintInfo = new DlGraphicsPaintInfo();
              backgroundPaintInfo.Width = RenderSizeX;
              backgroundPaintInfo.Height = RenderSizeY;
              backgroundPaintInfo.Surface = null;
              backgroundPaintInfo.Canvas = recorder.BeginRecording(new SKRect(0, 0, RenderSizeX, RenderSizeY));

              ulong loopStart = Time.GetCurrentTimeMillis();
              OnPaintCanvasBackground(backgroundPaintInfo);
              BackgroundRenderTime = Time.GetCurrentTimeMillis() - loopStart;

              (BackgroundLayer as SKPicture).Dispose();
              BackgroundLayer = recorder.EndRecording();
              recorder.Dispose();
              NeedToPaintBackground = false;
            }

            // We need to clear, especially if the size changes
            paintInfo.Canvas.Clear(SKColors.Transparent);

            using (SKPaint paint = DlGraphics.GetNewSKPaintWithDefaults())
            {
              // The background picture is replayed into the frame recording, so the finished frame
              // picture holds both passes.
              paintInfo.Canvas.DrawPicture(BackgroundLayer as SKPicture, paint);
            }

            {
              ulong loopStart = Time.GetCurrentTimeMillis();
              OnPaintCanvasForeground(paintInfo);
              ForegroundRenderTime = Time.GetCurrentTimeMillis() - loopStart;
            }

            // The new frame is recorded into a fresh picture, replacing the spent cache picture.
            // After the swap, the old visible picture becomes the cache layer.
            (CacheLayer as SKPicture).Dispose();
            // The picture ending up in CacheLayer is always disposed on the next Render, because
            // each frame is a new recording.
            CacheLayer = visibleRecorder.EndRecording();
            visibleRecorder.Dispose();

            lock (VisibleLayer)
            {
              object swap = VisibleLayer;
              VisibleLayer = CacheLayer;
              CacheLayer = swap;
            }
          }
        }

        // Set after every Render that had layers, whichever branch ran.
        InvalidateNeeded = true;
      }
    }

    protected virtual void OnPaintCanvasForeground(DlGraphicsPaintInfo paintInfo)
    {
      // Both default hooks fill the canvas with an error message, so a subclass that leaves one
      // unimplemented shows it on screen.
      paintInfo.Canvas.Clear(SKColors.Transparent);

      using (SKPath path = new SKPath())
      {
        path.AddRect(SKRect.Create(paintInfo.Width, paintInfo.Height), SKPathDirection.Clockwise);

        DlGraphicsHelper.FillPathWithErrorMessage(paintInfo, path, "OnPaintCanvasForeground() not implemented!");
      }
    }

    protected virtual void OnPaintCanvasBackground(DlGraphicsPaintInfo paintInfo)
    {
      paintInfo.Canvas.Clear(SKColors.Transparent);

      using (SKPath path = new SKPath())
      {
        path.AddRect(SKRect.Create(paintInfo.Width, paintInfo.Height), SKPathDirection.Clockwise);

        DlGraphicsHelper.FillPathWithErrorMessage(paintInfo, path, "OnPaintCanvasBackground() not implemented!");
      }
    }
  }
}
