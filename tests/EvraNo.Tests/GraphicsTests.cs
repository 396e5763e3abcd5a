/*
 * Tests the drawing layer under the gauges: a renderer's cached background and foreground layers,
 * theme colour and paint lookup, text layout and path fitting, shape generation, and the WinForms
 * control that shows a renderer. Paint, which GaugeTests also uses, runs a callback on a raster
 * SKSurface and copies every pixel into an [x, y] array. CountingRenderer counts its layer paints,
 * so tests can tell a repainted layer from one reused from the cache.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using EvraNo.Graphics;
using EvraNo.Graphics.Helper;
using SkiaSharp;
using Xunit;

namespace EvraNo.Tests
{
    public class GraphicsTests
    {
        /// <summary>
        /// A renderer with a red background and a blue square in the middle of the foreground.
        /// </summary>
        private class CountingRenderer : DlGraphicsRenderer
        {
            /// <summary>
            /// The tests read these counts to see how often each layer was drawn.
            /// </summary>
            public int Backgrounds;
            public int Foregrounds;
            /// <summary>
            /// A new colour shows only after the foreground is painted again, which the cache
            /// checks rely on.
            /// </summary>
            public SKColor ForegroundColor = SKColors.Blue;

            protected override void OnPaintCanvasBackground(DlGraphicsPaintInfo paintInfo)
            {
                Backgrounds++;
                paintInfo.Canvas.Clear(SKColors.Red);
            }

            protected override void OnPaintCanvasForeground(DlGraphicsPaintInfo paintInfo)
            {
                Foregrounds++;
                using (var paint = new SKPaint { Color = ForegroundColor })
                {
                    // The square covers the middle half each way. At 200 × 200 it runs from (50,
                    // 50) to (150, 150), so (100, 100) is blue and (10, 10) shows the red
                    // background.
                    paintInfo.Canvas.DrawRect(SKRect.Create(paintInfo.Width / 4, paintInfo.Height / 4, paintInfo.Width / 2, paintInfo.Height / 2), paint);
                }
            }
        }

        /// <summary>
        /// Uses SkiaSharp's default colour type for the surface. It snapshots the surface and reads
        /// each pixel back with GetPixel. The array is indexed [x, y], column first.
        /// </summary>
        internal static SKColor[,] Paint(Action<DlGraphicsPaintInfo> paint, int width = 200, int height = 200)
        {
            using (var surface = SKSurface.Create(new SKImageInfo(width, height)))
            {
                // Width and Height match the surface, so callbacks lay out at the size that is
                // read back.
                var paintInfo = new DlGraphicsPaintInfo { Surface = surface, Canvas = surface.Canvas, Width = width, Height = height };
                paint(paintInfo);
                using (var image = surface.Snapshot())
                using (var bitmap = SKBitmap.FromImage(image))
                {
                    var pixels = new SKColor[width, height];
                    for (int x = 0; x < width; x++)
                        for (int y = 0; y < height; y++)
                            pixels[x, y] = bitmap.GetPixel(x, y);
                    return pixels;
                }
            }
        }

        [Fact]
        public void RendererPaintsItsLayersFromCache()
        {
            var renderer = new CountingRenderer();
            var pixels = Paint(renderer.PaintFromCache);
            Assert.Equal(SKColors.Red, pixels[10, 10]);
            Assert.Equal(SKColors.Blue, pixels[100, 100]);

            renderer.ForegroundColor = SKColors.Lime;
            // With the first paint, the counts reach 2 backgrounds and 3 foregrounds: that paint
            // draws one of each, this render draws one of each again, and the next draws only the
            // foreground.
            renderer.Render();
            renderer.Render();
            pixels = Paint(renderer.PaintFromCache);
            Assert.Equal(SKColors.Lime, pixels[100, 100]);
            // The first paint renders and flags the background once more; later renders reuse it.
            Assert.Equal(2, renderer.Backgrounds);
            Assert.Equal(3, renderer.Foregrounds);

            // A plain repaint request leaves a pending background repaint in place.
            renderer.MarkForRepaint(true);
            renderer.MarkForRepaint();
            renderer.Render();
            // The count going from 2 to 3 shows the true flag survived the plain call after it.
            Assert.Equal(3, renderer.Backgrounds);
        }

        [Fact]
        public void ThemeSetsAndThemePaintsResolve()
        {
            Assert.Equal(DlThemeColorSet.GetBuiltinColorSet_Dark()[DlThemeColor.FacePrimary].GetSkColor(), DlThemeColorSet.GetStockColorSet(DlThemeStockColorSet.Black)[DlThemeColor.FacePrimary].GetSkColor());
            Assert.Equal(new SKColor(255, 255, 255), DlThemeColorSet.GetStockColorSet(DlThemeStockColorSet.Red)[DlThemeColor.FacePrimary].GetSkColor());
            Assert.True(DlThemePaintSet.CreatePaintSet(DlThemeStockPaintSet.WhiteBrushed).ContainsKey(DlThemePaint.CenterFrame));
            Assert.False(DlThemePaintSet.CreatePaintSet(DlThemeStockPaintSet.SensorTap_SimpleFlat).ContainsKey(DlThemePaint.PointerBlur));

            // A theme colour with half opacity takes the theme's colour at half alpha.
            Assert.Equal(new SKColor(40, 40, 40, 128), new DlColor(DlThemeColor.Shadow, 0.5f).GetSkColor());

            // A theme paint takes its look from ThemePaintType, here filled over a rectangle that
            // covers the whole surface.
            var wallpaper = new DlPaint { PaintType = DlPaintType.ThemePaint, ThemePaintType = DlThemePaint.DashboardWallpaper };
            var pixels = Paint(p =>
            {
                using (var path = new SKPath())
                {
                    path.AddRect(SKRect.Create(p.Width, p.Height));
                    wallpaper.RenderPaint(p, path);
                }
            });
            int opaque = 0, distinct = 0;
            // The bottom-left pixel is the reference for the distinct count, and all 40 000 pixels
            // must be opaque.
            SKColor first = pixels[0, 199];
            foreach (var color in pixels)
            {
                if (color.Alpha == 255) opaque++;
                if (color != first) distinct++;
            }
            Assert.Equal(200 * 200, opaque);
            Assert.True(distinct > 1000, "the carbon fibre pattern and its shadow vary across the wallpaper");
        }

        [Fact]
        public void LaysOutTextAndFitsPaths()
        {
            using (var paint = DlGraphics.GetNewSKPaintWithDefaults())
            {
                paint.TextSize = 20;
                // The two 100s act as an anchor. Left/top places the ink's left edge at x 100 with
                // its top at or below y 100, the default centres the ink on (100, 100), and right
                // alignment ends it at x 100, each within a few pixels.
                var left = DlTextLayout.GetTextPath("Gauge", new DlTextOptions { HorizontalAlignment = DlTextHorizontalAlignment.Left, VerticalAlignment = DlTextVerticalAlignment.Top }, paint, 100, 100).Bounds;
                var centred = DlTextLayout.GetTextPath("Gauge", new DlTextOptions(), paint, 100, 100).Bounds;
                var right = DlTextLayout.GetTextPath("Gauge", new DlTextOptions { HorizontalAlignment = DlTextHorizontalAlignment.Right }, paint, 100, 100).Bounds;
                Assert.InRange(left.Left, 98, 102);
                Assert.True(left.Top >= 99);
                Assert.InRange(centred.MidX, 97, 103);
                Assert.InRange(centred.MidY, 95, 105);
                Assert.InRange(right.Right, 97, 102);

                var text = paint.GetTextPath("ABC", 0, 0);
                var box = new SKRect(10, 10, 110, 40);
                // AspectFit, scaling both up and down, must make the text 30 tall, the full height
                // of the 100 × 30 box, with no more than 100 width and its middle at x 60. So
                // height is the limiting side.
                var fitted = DlPathUtils.FitPathToRect(text, box, new DlPathUtilsFitmentOptions { scalingMode = DlPathUtilsScalingMode.AspectFit, scalingFlags = DlPathUtilsScalingFlags.ScaleUpAndDown });
                Assert.InRange(fitted.Bounds.Height, 29.5, 30.5);
                Assert.InRange(fitted.Bounds.MidX, 59, 61);
                Assert.True(fitted.Bounds.Width <= 100.5);

                // Aligned by a reference as large as the curve's ink, the ink lands on the box's corner.
                using (var curve = new SKPath())
                {
                    curve.MoveTo(0, 0);
                    curve.QuadTo(50, -50, 100, 0);
                    var ink = curve.TightBounds;
                    var reference = new DlPathUtilsReferenceSize(new SKPoint(0, 0), -ink.Top, ink.Bottom, -ink.Left, ink.Right);
                    var aligned = DlPathUtils.FitPathToRect(curve, box, new DlPathUtilsFitmentOptions { scalingMode = DlPathUtilsScalingMode.None, alignmentReference = reference, alignmentHorizontal = DlPathUtilsHorizontalAlignmentMode.AlignLeft, alignmentVertical = DlPathUtilsVerticalAlignmentMode.AlignTop });
                    Assert.Equal(box.Location, aligned.TightBounds.Location);
                }
            }

            var grid = Paint(p => DlTextLayoutTest.RenderTextLayoutDemo(p), 400, 400);
            var scaling = Paint(p => DlPathUtilsLayoutTest.RenderScalingUtilsDemo(p, DlPathUtilsLayoutTest.DlPathUtilsLayoutDemo.ScalingDemo), 400, 400);
            Assert.Equal(SKColors.LightGray, scaling[200, 5]);
            Assert.Contains(SKColors.Red, scaling.Cast());
            Assert.Contains(grid.Cast(), c => c.Alpha == 255);
        }

        [Fact]
        public void GeneratesShapes()
        {
            var gear = DlGraphicsShapeGenerator.GenerateShape_Gear(new SKPoint(50, 50), 40, 10, 12, true);
            Assert.InRange(gear.Bounds.Width, 79, 101);
            Assert.True(gear.Contains(50, 50));

            using (var line = new SKPath())
            {
                line.MoveTo(0, 0);
                line.LineTo(1, 0);
                // A line one unit long, flattened at 0.25, must give 1 / 0.25 = 4 segments, so 5
                // points, ending exactly at (1, 0).
                var flat = DlGraphicsShapeGenerator.FlattenPath(line, 0.25f);
                Assert.Equal(new SKPoint(1, 0), flat.LastPoint);
                Assert.Equal(5, flat.PointCount);
            }
        }

        [Fact]
        public void ControlShowsTheRenderersFrameAndStaysFresh()
        {
            var renderer = new CountingRenderer();
            using (var form = new Form { ClientSize = new Size(200, 200) })
            {
                var control = new DlGraphicsSKControl(renderer) { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                // A real form is shown so the control paints through WinForms. After the repaint
                // request, at least two more foreground paints must occur before the pixels are
                // read.
                PumpUntil(() => renderer.Foregrounds > 0);

                renderer.ForegroundColor = SKColors.Lime;
                renderer.MarkForRepaint();
                int before = renderer.Foregrounds;
                PumpUntil(() => renderer.Foregrounds > before + 1);

                using (var bitmap = new Bitmap(200, 200))
                {
                    control.DrawToBitmap(bitmap, new Rectangle(0, 0, 200, 200));
                    // DrawToBitmap captures the frame: lime (0, 255, 0) in the middle and red in
                    // the corner. The colours are compared as ARGB integers because Color equality
                    // also compares named state.
                    Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), bitmap.GetPixel(100, 100).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(10, 10).ToArgb());
                }
            }
        }

        private static void PumpUntil(Func<bool> condition)
        {
            // Processes window messages on each 10 ms poll, since this thread owns the form and
            // its paint messages arrive only through the pump. Gives up after 10 s.
            Assert.True(VehicleTests.WaitFor(() =>
            {
                Application.DoEvents();
                return condition();
            }, 10000));
        }
    }

    internal static class PixelExtensions
    {
        /// <summary>
        /// Flattens the 2-D array into a sequence so Contains and All can scan it.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<SKColor> Cast(this SKColor[,] pixels)
        {
            foreach (var c in pixels) yield return c;
        }
    }
}
