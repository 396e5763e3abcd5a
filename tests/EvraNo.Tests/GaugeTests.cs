/*
 * Renders DlGaugeRenderer dials to 400 × 400 pixel arrays and checks them from the pixels: where
 * the red needle lies, how the blur trail and pointer animation behave, tick label text and
 * placement, markers and frames, and repaints after settings change. Angles run clockwise from the
 * positive x axis because y grows downward, so 270 degrees is straight up. PrimaryValue glides
 * toward a new value, so most checks go through PaintSettled, which waits for the value to arrive
 * before the final paint.
 */
using System;
using System.Linq;
using System.Threading;
using EvraNo.Gauges;
using EvraNo.Graphics;
using SkiaSharp;
using Xunit;

namespace EvraNo.Tests
{
    public class GaugeTests
    {
        private const int Size = 400;

        private static SKColor[,] Paint(DlGraphicsRenderer renderer)
        {
            // Paints through PaintFromCache at the full 400 × 400 size.
            return GraphicsTests.Paint(renderer.PaintFromCache, Size, Size);
        }

        /// <summary>
        /// Renders until the pointer and its trail have settled.
        /// </summary>
        private static SKColor[,] PaintSettled(DlGaugeRenderer gauge, double value)
        {
            // The first paint starts the gauge. The wait, up to 3 s, lasts until the shown value
            // equals the target. The pause and the two renders give the trail time to catch up
            // with the needle.
            Paint(gauge);
            Assert.True(VehicleTests.WaitFor(() => gauge.PrimaryValue == value, 3000));
            Thread.Sleep(150);
            gauge.Render();
            gauge.Render();
            return Paint(gauge);
        }

        private static bool IsNeedleRed(SKColor c)
        {
            // Needle red is a strong red channel with weak green and blue; the pointer mount at
            // the centre must fail this test.
            return c.Red > 200 && c.Green < 90 && c.Blue < 90;
        }

        /// <summary>
        /// Whether the needle crosses the ray at this angle, 70 to 110 pixels from the centre.
        /// </summary>
        private static bool NeedleAt(SKColor[,] pixels, double degrees)
        {
            // Samples 70, 80, 90, 100 and 110 pixels out, and every sample must be red. For 297
            // degrees at r = 100: x = round(200 + 100·cos 297°) = 245, y = round(200 + 100·sin
            // 297°) = 111.
            for (int r = 70; r <= 110; r += 10)
            {
                int x = (int)Math.Round(Size / 2 + r * Math.Cos(degrees * Math.PI / 180));
                int y = (int)Math.Round(Size / 2 + r * Math.Sin(degrees * Math.PI / 180));
                if (!IsNeedleRed(pixels[x, y])) return false;
            }
            return true;
        }

        /// <summary>
        /// Three styles, so the needle's placement is checked under different face and pointer
        /// paints.
        /// </summary>
        [Theory]
        [InlineData(DlThemeStyle.Basic)]
        [InlineData(DlThemeStyle.SensorTap_SimpleFlat)]
        [InlineData(DlThemeStyle.WhiteBrushed)]
        public void DialPointsAtTheValue(DlThemeStyle style)
        {
            var gauge = new DlGaugeRenderer();
            gauge.GaugeSettings.GaugeStyle = style;
            gauge.GaugeSettings.Title = "Engine";
            gauge.PrimaryValue = 60;
            gauge.LcdValue = 60;
            var pixels = PaintSettled(gauge, 60);

            // Range 0..100 over 270 degrees from 135: 60 lies at 297 degrees.
            Assert.True(NeedleAt(pixels, 297));
            // 200 degrees is on the dial but far from the needle.
            Assert.False(NeedleAt(pixels, 200));
            // The face is drawn, and the pointer mount covers the centre.
            Assert.Equal(255, pixels[Size / 2, 120].Alpha);
            Assert.False(IsNeedleRed(pixels[Size / 2, Size / 2]));
        }

        /// <summary>
        /// 80 on a 100-to-0 scale is 20 % along: 135 + 0.2 × 270 = 189. 240 of 250 is 96 %: 135 +
        /// 0.96 × 270 = 394.2, which cos and sin treat as 34.2.
        /// </summary>
        [Theory]
        [InlineData(100, 0, 80, 189)]       // reversed: the minimum sits at the start
        [InlineData(0, 240, 240, 394.2)]    // labelled 0..250, so 240 lies short of the end
        public void PointerLiesOnTheDrawnScale(double minimum, double maximum, double value, double degrees)
        {
            var gauge = new DlGaugeRenderer();
            gauge.GaugeSettings.RangeMinimum = minimum;
            gauge.GaugeSettings.RangeMaximum = maximum;
            gauge.PrimaryValue = value;
            Assert.True(NeedleAt(PaintSettled(gauge, value), degrees));
        }

        [Fact]
        public void BlurTrailKeepsToItsLimit()
        {
            var gauge = new DlGaugeRenderer();
            gauge.PrimaryValue = 30;
            PaintSettled(gauge, 30);
            gauge.PrimaryValue = 70;
            Assert.True(VehicleTests.WaitFor(() => gauge.PrimaryValue == 70, 3000));
            gauge.Render();
            // The value has already reached 70 when this single render runs, so the frame shows
            // the needle at its new place with the trail still there.
            var jumped = Paint(gauge);
            var settled = PaintSettled(gauge, 70);

            // The needle jumped from 216 to 324 degrees; its trail reaches 4 degrees back, so the
            // dial from 250 to 300 degrees looks as it does once settled.
            for (double degrees = 250; degrees <= 300; degrees += 0.5)
                for (int r = 70; r <= 110; r += 20)
                {
                    int x = (int)Math.Round(Size / 2 + r * Math.Cos(degrees * Math.PI / 180));
                    int y = (int)Math.Round(Size / 2 + r * Math.Sin(degrees * Math.PI / 180));
                    // Every sample in the sector, at 70, 90 and 110 pixels out, must match
                    // exactly. A trail drawn over the whole jump would fail here.
                    Assert.Equal(settled[x, y], jumped[x, y]);
                }
        }

        [Fact]
        public void PointerAnimatesToANewValue()
        {
            var gauge = new DlGaugeRenderer();
            // 80 lies at 135 + 0.8 × 270 = 351 degrees. The needle must not be there right after
            // the first render, must be strictly between 1 and 79 200 ms later, and must reach it
            // once settled.
            PaintSettled(gauge, 0);
            gauge.PrimaryValue = 80;
            gauge.Render();
            var moving = Paint(gauge);
            Assert.False(NeedleAt(moving, 351));
            Thread.Sleep(200);
            double middle = gauge.PrimaryValue;
            Assert.InRange(middle, 1, 79);
            Assert.True(NeedleAt(PaintSettled(gauge, 80), 351));
        }

        [Fact]
        public void TickLabelsAreDecimalsOrFractions()
        {
            var gauge = new DlGaugeRenderer();
            // The range is cut to 0..3. Proper-fraction labels print whole numbers bare, and other
            // labels as a whole part, a space and a fraction with either the fraction slash U+2044
            // or a plain slash.
            gauge.GaugeSettings.RangeMaximum = 3;
            gauge.GaugeOptions.SetOptionValue(DlGaugeOption.LargeTick_LabelType, DlTickLabelType.ProperFraction);
            Paint(gauge);
            var labels = gauge._GaugeRuntimeData.tickMarkData.LargeTickDataSet.LabelList.Select(l => l.LabelStringValue).ToList();
            Assert.Contains("1", labels);
            Assert.Contains(labels, l => l.StartsWith("1 ") && (l.Contains("\u2044") || l.Contains("/")));

            var typeface = SKTypeface.Default;
            // 1.9999999999999998 must come out as a clean 2, not as 1 with a fraction.
            Assert.Equal("2", gauge.GetTickLabelString(1.9999999999999998, DlTickLabelType.ProperFraction, 0, typeface));
            Assert.Equal("2.50", gauge.GetTickLabelString(2.5, DlTickLabelType.Decimal, 2, typeface));
            // 2.75 is 11/4. U+2084 is the subscript four, so the replace accepts a denominator
            // drawn as either a subscript or a plain 4.
            Assert.EndsWith("4", gauge.GetTickLabelString(2.75, DlTickLabelType.ImproperFraction, 2, typeface).Replace("\u2084", "4"));
        }

        [Fact]
        public void TickLabelsFollowTheirIntervals()
        {
            // One medium interval per large one, each with two ticks: each starts at its large label.
            var gauge = new DlGaugeRenderer();
            gauge.GaugeOptions.SetOptionValue(DlGaugeOption.MediumTick_DegreesPerTick, 100f);
            Paint(gauge);
            var ticks = gauge._GaugeRuntimeData.tickMarkData;
            // Ten large intervals give ten medium sets. The first label of each set must equal the
            // large label with the same index, to 6 places.
            Assert.Equal(10, ticks.MediumTickDataSet.Count);
            for (int i = 0; i < 10; i++)
                Assert.Equal(ticks.LargeTickDataSet.LabelList[i].LabelNumberValue, ticks.MediumTickDataSet[i].LabelList[0].LabelNumberValue, 6);
        }

        /// <summary>
        /// Pixels that differ between two dials in a sector of the face, 60 to 190 pixels out.
        /// </summary>
        private static int Differences(SKColor[,] a, SKColor[,] b, double fromDegrees, double toDegrees)
        {
            int count = 0;
            // Steps one degree around and two pixels out, 66 radii per degree, so 260 to 280 reads
            // 21 × 66 = 1386 samples. Angles past 360 wrap through cos and sin.
            for (double degrees = fromDegrees; degrees <= toDegrees; degrees += 1)
                for (int r = 60; r <= 190; r += 2)
                {
                    int x = (int)Math.Round(Size / 2 + r * Math.Cos(degrees * Math.PI / 180));
                    int y = (int)Math.Round(Size / 2 + r * Math.Sin(degrees * Math.PI / 180));
                    if (a[x, y] != b[x, y]) count++;
                }
            return count;
        }

        [Fact]
        public void MarkerAndPolygonFrameDrawWhereTheyBelong()
        {
            // The default gauge with no marker is the baseline. The marker must change pixels only
            // within 10 degrees of 270. Together, 0 to 250 and 290 to 400 cover the rest of the
            // circle.
            var plain = Paint(new DlGaugeRenderer());

            // 50 on 0..100 lies at 270 degrees, straight up.
            var marked = new DlGaugeRenderer();
            marked.GaugeSettings.Markers[0].Enabled = true;
            marked.GaugeSettings.Markers[0].Value = 50;
            var pixels = Paint(marked);
            Assert.True(Differences(plain, pixels, 260, 280) > 0);
            Assert.Equal(0, Differences(plain, pixels, 0, 250) + Differences(plain, pixels, 290, 400));

            // The polygon frame leaves the gap inside the bezel open, as the ring frame does: only
            // a shadow shows there.
            var polygon = new DlGaugeRenderer();
            polygon.GaugeOptions.SetOptionValue(DlGaugeOption.Dial_FrameType, DlFrameType.Type5555);
            pixels = Paint(polygon);
            var radii = polygon._GaugeRuntimeData;
            // The gap is the midpoint between the outer bezel's inner radius and the inner bezel's
            // outer radius, taken straight up from the centre. With both frames it must be under
            // half opaque.
            int gap = Size / 2 - (int)Math.Round((radii.OuterBezel_InnerRadius + radii.InnerBezel_OuterRadius) / 2);
            Assert.True(plain[Size / 2, gap].Alpha < 128 && pixels[Size / 2, gap].Alpha < 128);
        }

        [Fact]
        public void ChangesReselectTheRendererAndRepaint()
        {
            var gauge = new DlGaugeRenderer();
            gauge.PrimaryValue = 60;
            PaintSettled(gauge, 60);

            gauge.GaugeOptions.SetOptionValue(DlGaugeOption.Pointer_Enabled, false);
            // Turning the pointer off must flag a repaint at once, before any render.
            Assert.True(gauge.RepaintNeeded);
            // Options are laid out with the background, which the next value repaints.
            gauge.PrimaryValue = 60;
            gauge.Render();
            Assert.False(NeedleAt(Paint(gauge), 297));

            gauge.GaugeSettings.GaugeType = DlGaugeType.None;
            // With no gauge type, the background delegate becomes the not-implemented renderer,
            // checked by method name. Its frame must contain pure red and pure white.
            Assert.Equal("RenderGaugeBackgroundNotImplemented", gauge.RenderGaugeBackgroundDelegate.Method.Name);
            gauge.Render();
            var pixels = Paint(gauge);
            Assert.Contains(SKColors.Red, pixels.Cast());
            Assert.Contains(SKColors.White, pixels.Cast());
        }

        [Fact]
        public void DashboardBackgroundHasWallpaperAndLabel()
        {
            var pixels = GraphicsTests.Paint(new DlDashboardBackgroundRenderer().PaintFromCache, 300, 200);
            // The wallpaper makes every pixel opaque. Pure white may appear only right of x 100
            // and below y 170, where the label is, and there must be more than 50 such pixels.
            Assert.All(pixels.Cast(), c => Assert.Equal(255, c.Alpha));
            int whiteNearLabel = 0, whiteElsewhere = 0;
            for (int x = 0; x < 300; x++)
                for (int y = 0; y < 200; y++)
                    if (pixels[x, y] == SKColors.White)
                    {
                        if (x > 100 && y > 170) whiteNearLabel++; else whiteElsewhere++;
                    }
            Assert.True(whiteNearLabel > 50);
            Assert.Equal(0, whiteElsewhere);
        }
    }
}
