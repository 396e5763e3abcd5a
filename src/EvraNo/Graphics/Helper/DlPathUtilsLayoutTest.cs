/*
 * Draws a labelled grid that shows ModifyPathToFitRect applied to the same text under combinations
 * of scaling mode and scaling flags. RenderScalingUtilsDemo pads the drawing area, shrinks the
 * width and height in the paint info for the duration, and calls RenderScalingDemo.
 * RenderScalingDemo clears the canvas, draws a grid of four columns and five rows, and writes the
 * row and column labels. It then fits and draws the text in one cell per combination. The canvas
 * state and the paint info sizes are put back once drawing returns.
 */
using EvraNo.Graphics.Helper;
using SkiaSharp;
using System;
using System.Linq;

namespace EvraNo.Graphics.Helper
{
    public class DlPathUtilsLayoutTest
    {

        public enum DlPathUtilsLayoutDemo
        {
            ScalingDemo,
            PathAlignmentDemo,
            ReferenceAlignmentDemo
        }

        public static void RenderScalingUtilsDemo(DlGraphicsPaintInfo paintInfo, DlPathUtilsLayoutDemo demoMode)
        {
            // Save pairs with the Restore at the end, which undoes the padding translation.
            paintInfo.Canvas.Save();

            int oldWidth = paintInfo.Width;
            int oldHeight = paintInfo.Height;

            float padding = 10;

            paintInfo.Canvas.Translate(padding, padding);

            // Width and height shrink by twice the padding so the demo fits inside the translated
            // area; a 400x300 area becomes 380x280. They are written back afterwards because
            // paintInfo belongs to the caller.
            paintInfo.Width = (int)(paintInfo.Width - (padding * 2));
            paintInfo.Height = (int)(paintInfo.Height - (padding * 2));

            RenderScalingDemo("ABC", paintInfo);

            paintInfo.Width = oldWidth;
            paintInfo.Height = oldHeight;

            paintInfo.Canvas.Restore();
        }
        

        /// <summary>
        /// Draws a plus sign centred on point, each line running CrossHairSize to both sides of it,
        /// so each spans twice that size.
        /// </summary>
        private static void DrawCrosshairs(DlGraphicsPaintInfo paintInfo, SKPoint point, float CrossHairSize, SKPaint CrossHairPaint)
        {
            paintInfo.Canvas.DrawLine(point.X, point.Y - CrossHairSize, point.X, point.Y + CrossHairSize, CrossHairPaint);
            paintInfo.Canvas.DrawLine(point.X - CrossHairSize, point.Y, point.X + CrossHairSize, point.Y, CrossHairPaint);
        }

        private static void RenderScalingDemo(string text, DlGraphicsPaintInfo paintInfo)
        {
            using (var paint = DlGraphics.GetNewSKPaintWithDefaults())
            {

                uint textlines = 1;

                foreach (var c in text)
                {
                    if (c == '\n')
                    {
                        textlines++;
                    }
                }

                
                // The smaller side sets every measure, so the grid is square and may leave unused
                // space along the longer side. At 400 each column is 100 wide, each row 80 high,
                // and strokes are 2 thick.
                float canvasSize = Math.Min(paintInfo.Width, paintInfo.Height);

                paintInfo.Canvas.Clear(SKColors.LightGray);

                paint.Style = SKPaintStyle.Stroke;
                paint.Color = SKColors.Black;
                paint.StrokeCap = SKStrokeCap.Square;
                paint.StrokeWidth = (float)(canvasSize * 0.005);

                // Five vertical lines at quarters make four columns; the six horizontal lines
                // below, at fifths, make five rows.
                paintInfo.Canvas.DrawLine(canvasSize * 0.0f, 0, canvasSize * 0.0f, canvasSize * 1.0f, paint);
                paintInfo.Canvas.DrawLine(canvasSize * 0.25f, 0, canvasSize * 0.25f, canvasSize * 1.0f, paint);
                paintInfo.Canvas.DrawLine(canvasSize * 0.5f, 0, canvasSize * 0.5f, canvasSize * 1.0f, paint);
                paintInfo.Canvas.DrawLine(canvasSize * 0.75f, 0, canvasSize * 0.75f, canvasSize * 1.0f, paint);
                paintInfo.Canvas.DrawLine(canvasSize * 1.0f, 0, canvasSize * 1.0f, canvasSize * 1.0f, paint);

                paintInfo.Canvas.DrawLine(0, canvasSize * 0.0f, canvasSize * 1.0f, canvasSize * 0.0f, paint);
                paintInfo.Canvas.DrawLine(0, canvasSize * 0.2f, canvasSize * 1.0f, canvasSize * 0.2f, paint);
                paintInfo.Canvas.DrawLine(0, canvasSize * 0.4f, canvasSize * 1.0f, canvasSize * 0.4f, paint);
                paintInfo.Canvas.DrawLine(0, canvasSize * 0.6f, canvasSize * 1.0f, canvasSize * 0.6f, paint);
                paintInfo.Canvas.DrawLine(0, canvasSize * 0.8f, canvasSize * 1.0f, canvasSize * 0.8f, paint);
                paintInfo.Canvas.DrawLine(0, canvasSize * 1.0f, canvasSize * 1.0f, canvasSize * 1.0f, paint);

                // Label anchors sit at mid-column and a tenth of the size down each row's band,
                // with the first column holding the row labels and the top row the column labels.
                var pos_title = new SKPoint(canvasSize * 0.125f, canvasSize * 0.1f);

                var pos_horizLine_none = new SKPoint(canvasSize * 0.375f, canvasSize * 0.1f);
                var pos_horizLine_scaledown = new SKPoint(canvasSize * 0.625f, canvasSize * 0.1f);
                var pos_horizLine_scaleup = new SKPoint(canvasSize * 0.875f, canvasSize * 0.1f);

                var pos_vertLine_none = new SKPoint(canvasSize * 0.125f, canvasSize * 0.3f);
                var pos_vertLine_fill = new SKPoint(canvasSize * 0.125f, canvasSize * 0.5f);
                var pos_vertLine_AspectFill = new SKPoint(canvasSize * 0.125f, canvasSize * 0.7f);
                var pos_vertLine_AspectFit = new SKPoint(canvasSize * 0.125f, canvasSize * 0.9f);


                // Top-left of the second column in the second row, where the first result cell
                // begins; pathrect has one cell's size and is moved for each cell.
                var textTemplate = new SKPoint(canvasSize * 0.25f , canvasSize * 0.20f);
                var pathrect = new SKRect(0, 0, canvasSize * 0.25f , canvasSize * 0.20f);

                paint.Style = SKPaintStyle.Stroke;
                paint.Color = SKColors.Blue;
                paint.StrokeCap = SKStrokeCap.Butt;
                paint.StrokeWidth = (float)(canvasSize * 0.003);

                paint.Style = SKPaintStyle.Fill;
                paint.Color = SKColors.Black;
                paint.TextSize = (float)(canvasSize * 0.05);
                paint.Typeface = SKTypeface.FromFamilyName(null, SKFontStyleWeight.Bold, SKFontStyleWidth.Normal, SKFontStyleSlant.Italic);
                var headertext = DlTextLayout.GetTextPath("Scaling\nDemo", new DlTextOptions(), paint, pos_title.X, pos_title.Y);
                paintInfo.Canvas.DrawPath(headertext, paint);

                paint.Typeface = SKTypeface.FromFamilyName(null, SKFontStyleWeight.Bold, SKFontStyleWidth.Normal, SKFontStyleSlant.Upright);
                var textpath = DlTextLayout.GetTextPath("None", new DlTextOptions(), paint, pos_horizLine_none.X, pos_horizLine_none.Y);
                paintInfo.Canvas.DrawPath(textpath, paint);
                textpath = DlTextLayout.GetTextPath("Down only", new DlTextOptions(), paint, pos_horizLine_scaledown.X, pos_horizLine_scaledown.Y);
                paintInfo.Canvas.DrawPath(textpath, paint);
                textpath = DlTextLayout.GetTextPath("Up only", new DlTextOptions(), paint, pos_horizLine_scaleup.X, pos_horizLine_scaleup.Y);
                paintInfo.Canvas.DrawPath(textpath, paint);

                paint.Typeface = SKTypeface.FromFamilyName(null, SKFontStyleWeight.Bold, SKFontStyleWidth.Normal, SKFontStyleSlant.Upright);
                textpath = DlTextLayout.GetTextPath("None", new DlTextOptions(), paint, pos_vertLine_none.X, pos_vertLine_none.Y);
                paintInfo.Canvas.DrawPath(textpath, paint);
                textpath = DlTextLayout.GetTextPath("Fill", new DlTextOptions(), paint, pos_vertLine_fill.X, pos_vertLine_fill.Y);
                paintInfo.Canvas.DrawPath(textpath, paint);
                textpath = DlTextLayout.GetTextPath("AspectFill", new DlTextOptions(), paint, pos_vertLine_AspectFill.X, pos_vertLine_AspectFill.Y);
                paintInfo.Canvas.DrawPath(textpath, paint);
                textpath = DlTextLayout.GetTextPath("AspectFit", new DlTextOptions(), paint, pos_vertLine_AspectFit.X, pos_vertLine_AspectFit.Y);
                paintInfo.Canvas.DrawPath(textpath, paint);

                paint.Style = SKPaintStyle.Fill;
                paint.Color = SKColors.Red;
                paint.TextSize = (float)(canvasSize * 0.05);
                // These settings on paint only colour the fitted paths; the glyph outlines below
                // come from pathpaint with its default settings.
                paint.Typeface = SKTypeface.FromFamilyName("Arial", SKFontStyleWeight.Normal, SKFontStyleWidth.Normal, SKFontStyleSlant.Upright);


                // One options object is reused for every cell, with centre alignment fixed and
                // only mode and flags changing.
                var fitmentOptions = new DlPathUtilsFitmentOptions();

                fitmentOptions.alignmentVertical = DlPathUtilsVerticalAlignmentMode.AlignMiddle;
                fitmentOptions.alignmentHorizontal = DlPathUtilsHorizontalAlignmentMode.AlignCenter;
                
                using (var pathpaint = DlGraphics.GetNewSKPaintWithDefaults())
                {
                    for (int scalingMode = 0; scalingMode < 4; scalingMode++)
                    {
                        for (int scalingFlags = 0; scalingFlags < 3; scalingFlags++)
                        {
                            // Loop counters are cast straight to the enums, so the enums' numeric
                            // values decide which mode and flag set each cell shows; the mode
                            // picks the row and the flags pick the column.
                            fitmentOptions.scalingMode = (DlPathUtilsScalingMode)scalingMode;
                            // Reassigning the flags on every pass keeps any axis bits
                            // ModifyPathToFitRect wrote into the options from reaching the next
                            // cell.
                            fitmentOptions.scalingFlags = (DlPathUtilsScalingFlags)scalingFlags;

                            // A new path is built per cell because ModifyPathToFitRect changes it
                            // in place, and it is disposed once drawn.
                            var result = pathpaint.GetTextPath(text, 0, 0);
                            // At size 400, flags 1 and mode 2 put the cell's top-left at
                            // (200,240).
                            pathrect.Location = new SKPoint(textTemplate.X + (pathrect.Width * scalingFlags), textTemplate.Y + (pathrect.Height * scalingMode));
                            var paddedRect = pathrect;
                            // Negative inflation pulls each side in by a quarter of the cell,
                            // leaving the middle half on each axis; the 100x80 cell at (200,240)
                            // becomes (225,260)-(275,300).
                            paddedRect.Inflate(new SKSize(pathrect.Width * -0.25f, pathrect.Height * -0.25f));

                            DlPathUtils.ModifyPathToFitRect(result, paddedRect, fitmentOptions);

                            paint.Style = SKPaintStyle.Fill;
                            paintInfo.Canvas.DrawPath(result, paint);
                            result.Dispose();
                            paint.Style = SKPaintStyle.Stroke;
                            // The target rectangle is outlined so that overflow from AspectFill,
                            // or a path left at its own size, shows against it.
                            paintInfo.Canvas.DrawRect(paddedRect, paint);
                            paint.Style = SKPaintStyle.Fill;
                        }
                    }
                }
            }
        }
    }
}
