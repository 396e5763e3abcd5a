/*
 * Paints a dashboard backdrop: a rectangle covering the whole canvas, filled with a theme-supplied
 * wallpaper paint, then a small branding label anchored at the bottom-right corner. All drawing
 * happens in the background pass, and the foreground override is empty. Under the base renderer's
 * caching, the wallpaper and label are therefore redrawn only when a background repaint is
 * flagged. The label is drawn as three overlapping layers of the same text: a shadowed copy, an
 * offset black copy and a white copy on top.
 */
using EvraNo.Graphics;

using SkiaSharp;

namespace EvraNo.Gauges
{
  public class DlDashboardBackgroundRenderer : DlGraphicsRenderer
  {
    public DlPaint backgroundPaint;

    public DlDashboardBackgroundRenderer()
    {
      backgroundPaint = new DlPaint() { PaintType = DlPaintType.ThemePaint, ThemePaintType = DlThemePaint.DashboardWallpaper };

      // Asks the base class for picture-recording layers; GenerateCacheSurfaces turns this back to
      // false when the target surface has no GPU context.
      HardwareAccelerated = true;
    }

    /// <summary>
    /// Left empty so the foreground pass adds nothing over the cached background; the base
    /// implementation would instead paint an error message.
    /// </summary>
    protected override void OnPaintCanvasForeground(DlGraphicsPaintInfo paintInfo)
    {
    }

    protected override void OnPaintCanvasBackground(DlGraphicsPaintInfo paintInfo)
    {
      // Clearing first matters because a reused raster layer still holds the previous frame's
      // pixels.
      paintInfo.Canvas.Clear(SKColors.Transparent);

      // Creates the background path
      SKPath backgroundPath = new SKPath();
      backgroundPath.AddRect(SKRect.Create(0, 0, paintInfo.Width, paintInfo.Height));

      // Render the background paint
      backgroundPaint.RenderPaint(paintInfo, backgroundPath);
      backgroundPath.Dispose();

      // Add VividGauge™ logo to the bottom right
      RenderVividGaugeLabelText(paintInfo);
    }

    protected void RenderVividGaugeLabelText(DlGraphicsPaintInfo paintInfo)
    {
      using (SKPaint tempPaint = DlGraphics.GetNewSKPaintWithDefaults())
      {
        tempPaint.IsAntialias = true;
        // The 12-unit size is scaled by display density, so the label keeps the same physical size
        // on dense screens.
        tempPaint.TextSize = 12f * DlGraphicsHelper.GetDisplayDensity();
        tempPaint.TextAlign = SKTextAlign.Left;
        tempPaint.Typeface = SKTypeface.FromFamilyName(null, SKFontStyleWeight.Bold, SKFontStyleWidth.Normal, SKFontStyleSlant.Upright);

        string textValue = "Powered by VividGauge™";

        // Declare text options
        DlTextOptions options = new DlTextOptions();
        options.HorizontalAlignment = DlTextHorizontalAlignment.Right;
        options.VerticalAlignment = DlTextVerticalAlignment.Bottom;
        options.FitmentMode = DlTextFitmentMode.Normal;

        // Get the path to the background
        // This NEEDS to be done before the text is turned into SKPath
        SKPoint textBasePoint = new SKPoint(paintInfo.Width - 4 * DlGraphicsHelper.GetDisplayDensity(), paintInfo.Height - 2 * DlGraphicsHelper.GetDisplayDensity());
        // The black copy is anchored 4 density units in from the right edge and 2 up from the
        // bottom. The point then moves 2 units up and left for the white copy. With density 1 on a
        // 200x100 canvas, the black copy sits at (196, 98) and the white one at (194, 96).
        SKPath backgroundText = DlTextLayout.GetTextPath(textValue, options, tempPaint, textBasePoint.X, textBasePoint.Y);
        textBasePoint.Offset(-DlGraphicsHelper.GetDisplayDensity() * 2f, -DlGraphicsHelper.GetDisplayDensity() * 2f);

        // Now get the path to the foreground text
        SKPath text = DlTextLayout.GetTextPath(textValue, options, tempPaint, textBasePoint.X, textBasePoint.Y);

        // Align these paths to whole pixels (extra conversions here to avoid integer rounding)
        float deltaX = backgroundText.Bounds.Left - (int)backgroundText.Bounds.Left;
        float deltaY = backgroundText.Bounds.Top - (int)backgroundText.Bounds.Top;
        backgroundText.Offset(-deltaX, -deltaY);

        // The int cast truncates, so for positive coordinates the left and top edges snap down to
        // a whole pixel: a Left of 194.6 gives a delta of 0.6 and moves the path to 194.
        deltaX = text.Bounds.Left - (int)text.Bounds.Left;
        deltaY = text.Bounds.Top - (int)text.Bounds.Top;
        text.Offset(-deltaX, -deltaY);

        // Create drop shadow
        SKImageFilter shadow = SKImageFilter.CreateDropShadow(DlGraphicsHelper.GetDisplayDensity() * 1f, DlGraphicsHelper.GetDisplayDensity() * 1f, DlGraphicsHelper.GetDisplayDensity() * 4f, DlGraphicsHelper.GetDisplayDensity() * 4f, SKColors.Black);

        tempPaint.Style = SKPaintStyle.Fill;
        tempPaint.Color = SKColors.Black;
        tempPaint.ImageFilter = shadow;
        // The first draw is the white text's outline in black, with a drop shadow offset 1 density
        // unit and blurred by 4. Only the blur stays visible once the white copy covers it.
        paintInfo.Canvas.DrawPath(text, tempPaint);

        tempPaint.ImageFilter = null;
        tempPaint.Style = SKPaintStyle.Fill;
        tempPaint.Color = SKColors.Black;
        // The filter is removed so this black copy, offset down-right, draws crisp and shows as an
        // edge beside the white text.
        paintInfo.Canvas.DrawPath(backgroundText, tempPaint);

        tempPaint.Style = SKPaintStyle.Fill;
        tempPaint.Color = SKColors.White;
        // Drawn last, so the white text sits above both black layers.
        paintInfo.Canvas.DrawPath(text, tempPaint);

        // The paths and the filter are created outside the using block, so they are disposed here
        // by hand.
        text.Dispose();
        backgroundText.Dispose();
        shadow.Dispose();
      }
    }
  }
}
