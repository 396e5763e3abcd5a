/*
 * Turns a string into one SKPath of glyph outlines, anchored at a reference point by horizontal
 * and vertical alignment. GetTextPath picks the line spacing and the space above and below the
 * baseline from the paint's font metrics, according to the fitment mode. GetMultiLineTextPath
 * splits on newlines, and GetSingleLineTextPath makes each line's outline at baseline zero, adding
 * strikethrough and underline bars. LayoutTextPathList stacks the lines, shifts each by its width
 * and moves the block vertically. GetTextPath then disposes the line paths and translates the
 * result to the reference point. DlTextLayoutTest draws a grid and crosshairs and renders every
 * alignment pair so anchoring can be checked by eye.
 */
using System;
using System.Collections.Generic;
using SkiaSharp;

namespace EvraNo.Graphics
{

    /// <summary>
    /// Used for storing line paths
    /// </summary>
    public class DlTextPath
    {
        /// <summary>
        /// Parallel lists: entry i of each belongs to line i, and GetSingleLineTextPath appends to
        /// both together so their counts match.
        /// </summary>
        public List<SKPath> TextLinePaths = new List<SKPath>();
        public List<float> TextLineWidths = new List<float>();

        /// <summary>
        /// All three are set by GetTextPath before layout: LineSpacing is the distance between
        /// consecutive baselines, and the other two give one line's extent above and below its
        /// baseline.
        /// </summary>
        public float LineSpacing;
        public float SpaceAboveBaseline;
        public float SpaceBelowBaseline;
    }

    /// <summary>
    /// Handles layout for text rendering.
    /// </summary>
    public class DlTextLayout
    {

        /// <summary>
        /// Builds one line's outline with its baseline at y=0, starting at x=0. Skia's y grows
        /// downward, so glyph parts above the baseline have negative y. Decoration rectangles are
        /// added into the same path, so they fill together with the glyphs.
        /// </summary>
        protected internal static void GetSingleLineTextPath(string Text,
            DlTextOptions TextOptions,
            SKPaint Paint,
            SKFontMetrics FontMetrics,
            ref DlTextPath TextPathObject)
        {

            // The advance width sets the length of both decoration bars, and LayoutTextPathList
            // uses it for horizontal alignment.
            float widthOfText = Paint.MeasureText(Text);


            SKPath pathOfText = Paint.GetTextPath(Text, 0, 0);


            if (TextOptions.IsStrikethrough)
            {
                float strikeoutPosition;

                // The fallback sits above the baseline because Ascent is negative; with Ascent -50
                // it is -15.
                if (FontMetrics.StrikeoutPosition != null) strikeoutPosition = FontMetrics.StrikeoutPosition.Value;
                else strikeoutPosition = FontMetrics.Ascent * 0.3f;

                // The fallback thickness is 5% of the ascent, negated to be positive.
                float strikeoutThickness;
                if (FontMetrics.StrikeoutThickness != null) strikeoutThickness = FontMetrics.StrikeoutThickness.Value;
                else strikeoutThickness = -FontMetrics.Ascent * 0.05f;

                // The bar spans from position minus thickness down to position. With Ascent -50
                // and no font values, it covers y -17.5 to -15.
                pathOfText.AddRect(SKRect.Create(0, strikeoutPosition-strikeoutThickness, widthOfText, strikeoutThickness));
            }
            if (TextOptions.IsUnderline)
            {
                float underlinePosition;
                // The fallback lies below the baseline because Descent is positive; with Descent
                // 12 the bar starts at 3.6 and is 2.4 thick, covering y 3.6 to 6.0.
                if (FontMetrics.UnderlinePosition != null) underlinePosition= FontMetrics.UnderlinePosition.Value;
                else underlinePosition = FontMetrics.Descent * 0.3f;

                float underlineThickness;
                if (FontMetrics.UnderlineThickness != null) underlineThickness = FontMetrics.UnderlineThickness.Value;
                else underlineThickness = FontMetrics.Descent * 0.2f;

                pathOfText.AddRect(SKRect.Create(0, underlinePosition, widthOfText, underlineThickness));
            }


            TextPathObject.TextLinePaths.Add(pathOfText);
            TextPathObject.TextLineWidths.Add(widthOfText);

            return;

        }

        /// <summary>
        /// Only '\n' splits, so a '\r' stays in the line text. A trailing newline yields a final
        /// empty line that still takes a line's spacing: "a\n" lays out as two lines.
        /// </summary>
        protected internal static void GetMultiLineTextPath(string Text,
            DlTextOptions TextOptions,
            SKPaint Paint,
            SKFontMetrics FontMetrics,
            ref DlTextPath TextPathObject)
        {
            string[] Lines = Text.Split('\n');
            foreach (string Line in Lines)
            {
                GetSingleLineTextPath(Line, TextOptions, Paint, FontMetrics, ref TextPathObject);
            }
            return;
        }

        /// <summary>
        /// Stacks the line paths and moves the block vertically by a single translation so the
        /// chosen reference lands at y=0. The caller then translates the result to the reference
        /// point. Paint and FontMetrics are not read here; only the fields of TextPathObject and
        /// TextOptions are.
        /// </summary>
        protected internal static SKPath LayoutTextPathList(
            DlTextOptions TextOptions,
            SKPaint Paint,
            SKFontMetrics FontMetrics,
            DlTextPath TextPathObject)
        {

            SKPath LayoutedTextPath = new SKPath();
            float OffsetX=0, OffsetY=0;

            for (int i = 0; i < TextPathObject.TextLinePaths.Count; i++)
            {
                SKPath LinePath = TextPathObject.TextLinePaths[i];
                float LineWidth = TextPathObject.TextLineWidths[i];
                // The offset grows before the line is added, so line i gets its baseline at
                // (i+1)*LineSpacing and the first baseline sits one spacing below zero.
                OffsetY += TextPathObject.LineSpacing;

                switch (TextOptions.HorizontalAlignment)
                {
                    case DlTextHorizontalAlignment.Left:
                        OffsetX = 0;
                        break;
                    case DlTextHorizontalAlignment.Center:
                    default:
                        // Any alignment value not listed falls through to centring on the line's
                        // width.
                        OffsetX = -LineWidth / 2;
                        break;
                    case DlTextHorizontalAlignment.Right:
                        OffsetX = -LineWidth;
                        break;
                }

                // Each line is appended as separate contours, shifted by its own horizontal offset
                // and its baseline offset.
                LayoutedTextPath.AddPath(LinePath, OffsetX, OffsetY, SKPathAddMode.Append);
            }

            // After the loop this equals line count times spacing: the last line's baseline.
            var LastLineBaselineFromTop = OffsetY;
            var ActualVerticalAlignment = TextOptions.VerticalAlignment;

            // A block of several lines has no single baseline, so Baseline alignment falls back to
            // Middle.
            if ((ActualVerticalAlignment == DlTextVerticalAlignment.Baseline) && (TextPathObject.TextLinePaths.Count > 1))
            {
                ActualVerticalAlignment = DlTextVerticalAlignment.Middle;
            }

            float ObjectCenter = -LastLineBaselineFromTop; // moves the last baseline to the reference point
            const float ObjectBaseline = 0;
            // Negative descent moves the last line's bottom, rather than its baseline, to zero.
            float ObjectBottom = -TextPathObject.SpaceBelowBaseline;

            // Calculate overall-alignment reference points
            float FirstLineSpaceAboveBaseline = TextPathObject.SpaceAboveBaseline;
            // This is the height above the baseline of the middle of one line's band. With 48
            // above and 12 below it is 24-6=18, the midpoint of the span from -48 to 12.
            float FirstLineMidpointSpaceAboveBaseline = TextPathObject.SpaceAboveBaseline / 2 - TextPathObject.SpaceBelowBaseline / 2;
            if (TextPathObject.TextLinePaths.Count > 1)
            {
                // Three lines, spacing 60, 48 above: the last baseline is at 180 and this becomes
                // 48+120=168. The shift of -180+168=-12 moves the first baseline from 60 to 48,
                // putting its ascent top at 0.
                FirstLineSpaceAboveBaseline += TextPathObject.LineSpacing * (TextPathObject.TextLinePaths.Count - 1);
                // Same three lines with 12 below: this becomes 18+60=78, giving a shift of -102.
                // The block from 12 (first ascent top) to 192 (last descent bottom) has midpoint
                // 102, which lands on 0.
                FirstLineMidpointSpaceAboveBaseline += TextPathObject.LineSpacing * ((TextPathObject.TextLinePaths.Count - 1) / 2.0f);
            }

            // Correct them if using tight fit
            if (TextOptions.FitmentMode == DlTextFitmentMode.Tight)
            {
                // Only a single line reaches here with Baseline alignment, and it uses only
                // ObjectCenter and ObjectBaseline, so the zeros leave the baseline at the
                // reference point.
                if (ActualVerticalAlignment == DlTextVerticalAlignment.Baseline)
                {
                    FirstLineSpaceAboveBaseline = 0;
                    FirstLineMidpointSpaceAboveBaseline = 0;
                    ObjectBottom = 0;
                }
                else
                {

                    // Tight fit measures the ink bounds of the path as already laid out, including
                    // decoration bars. ObjectCenter is zeroed because these bounds already include
                    // the line offsets.
                    ObjectCenter = 0;
                    FirstLineSpaceAboveBaseline = -LayoutedTextPath.Bounds.Top;
                    FirstLineMidpointSpaceAboveBaseline = -LayoutedTextPath.Bounds.MidY;
                    ObjectBottom = -LayoutedTextPath.Bounds.Bottom;

                }
            }


            // Exactly one vertical translation is applied; unknown alignment values use Middle.
            switch (ActualVerticalAlignment)
            {
                case DlTextVerticalAlignment.Top:
                    LayoutedTextPath.Transform(SKMatrix.CreateTranslation(0, ObjectCenter + FirstLineSpaceAboveBaseline));
                    break;
                case DlTextVerticalAlignment.Middle:
                default:
                    LayoutedTextPath.Transform(SKMatrix.CreateTranslation(0, ObjectCenter + FirstLineMidpointSpaceAboveBaseline));
                    break;
                case DlTextVerticalAlignment.Baseline:
                    LayoutedTextPath.Transform(SKMatrix.CreateTranslation(0, ObjectCenter + ObjectBaseline));
                    break;
                case DlTextVerticalAlignment.Bottom:
                    // With 12 below and the last baseline at 180, the shift is -192, putting the
                    // last line's descent at 0.
                    LayoutedTextPath.Transform(SKMatrix.CreateTranslation(0, ObjectCenter + ObjectBottom));
                    break;
            }


            return LayoutedTextPath;
        }

        /// <summary>
        /// Public entry point. It sets the spacing fields, builds the per-line paths, lays them
        /// out, frees the line paths and moves the result so its alignment reference sits at
        /// (ReferencePointX, ReferencePointY). The caller owns and must dispose the returned path.
        /// </summary>
        public static SKPath GetTextPath(string Text,
            DlTextOptions TextOptions,
            SKPaint Paint,
            float ReferencePointX = 0.0f,
            float ReferencePointY = 0.0f
            )
        {

            DlTextPath TextPathObject = new DlTextPath();

            SKFontMetrics FontMetrics;
            // This call fills FontMetrics. The spacing it returns is replaced by the switch below
            // in every case, since the default branch covers all unlisted modes.
            TextPathObject.LineSpacing = Paint.GetFontMetrics(out FontMetrics);

            switch (TextOptions.FitmentMode)
            {
                case DlTextFitmentMode.Normal:
                case DlTextFitmentMode.FitX:
                default:
                    // Ascent -48, Descent 12 and multiplier 1.0 give a spacing of 60, with 48
                    // above and 12 below the baseline.
                    TextPathObject.LineSpacing = (FontMetrics.Descent - FontMetrics.Ascent) * TextOptions.LineSpacingMultiplier;
                    TextPathObject.SpaceAboveBaseline = -FontMetrics.Ascent;
                    TextPathObject.SpaceBelowBaseline = FontMetrics.Descent;
                    break;

                case DlTextFitmentMode.Loose:
                    // Loose uses the font's Top and Bottom extremes, which usually give more room
                    // than ascent and descent.
                    TextPathObject.LineSpacing = (FontMetrics.Bottom - FontMetrics.Top) * TextOptions.LineSpacingMultiplier;
                    TextPathObject.SpaceAboveBaseline = -FontMetrics.Top;
                    TextPathObject.SpaceBelowBaseline = FontMetrics.Bottom;
                    break;
            }

            // The line paths must exist before layout, and layout must finish before they are
            // disposed.
            GetMultiLineTextPath(Text, TextOptions, Paint, FontMetrics, ref TextPathObject);

            var LayoutedTextPath = LayoutTextPathList(TextOptions, Paint, FontMetrics, TextPathObject);
            // The line paths were copied into the layout and are not needed any more.
            foreach (SKPath LinePath in TextPathObject.TextLinePaths)
            {
                LinePath.Dispose();
            }

            // Layout put the alignment reference at the origin, so this translation places it on
            // the requested point.
            LayoutedTextPath.Transform(SKMatrix.CreateTranslation(ReferencePointX, ReferencePointY));

            return LayoutedTextPath;
        }


    }


    /// <summary>
    /// Choices read by GetTextPath during one call only, so one instance can be changed and reused
    /// between calls.
    /// </summary>
    public class DlTextOptions
    {
        public DlTextOptions()
        {
        }

        /// <summary>
        /// By default text is centred both ways on the reference point.
        /// </summary>
        public DlTextHorizontalAlignment HorizontalAlignment = DlTextHorizontalAlignment.Center;
        public DlTextVerticalAlignment VerticalAlignment = DlTextVerticalAlignment.Middle;
        /// <summary>
        /// Left at the enum's default value; GetTextPath handles any mode it does not list like
        /// Normal.
        /// </summary>
        public DlTextFitmentMode FitmentMode;
        public float LineSpacingMultiplier = 1.0f;
        public bool IsStrikethrough = false;
        public bool IsUnderline = false;

    }

    // Tests
    public class DlTextLayoutTest
    {


        /// <summary>
        /// Draws the full demo inset by a margin: the canvas is shifted by the offset and the size
        /// reduced by twice the offset (20), so the margin shows on every side. The size and canvas
        /// state are put back afterwards.
        /// </summary>
        public static void RenderTextLayoutDemo(DlGraphicsPaintInfo paintInfo)
        {

            paintInfo.Canvas.Save();

            var originalWidth = paintInfo.Width;
            var originalHeight = paintInfo.Height;

            const float OffsetDistance = 10;

            paintInfo.Canvas.Translate(OffsetDistance, OffsetDistance);
            paintInfo.Width -= (int)(OffsetDistance * 2);
            paintInfo.Height -= (int)(OffsetDistance * 2);

            DlTextFitmentMode FitmentMode = DlTextFitmentMode.Normal;
            RenderTextLayoutDemoFull("Glyph", paintInfo, FitmentMode);

            paintInfo.Width = originalWidth;
            paintInfo.Height = originalHeight;

            paintInfo.Canvas.Restore();


        }

        /// <summary>
        /// Fills the area white and draws three left- and top-aligned lines in red at 72 size, with
        /// strikethrough and underline, so the first line's top sits at the canvas origin.
        /// </summary>
        public static void RenderTextLayoutDemoSimple(DlGraphicsPaintInfo paintInfo)
        {

            using (SKPaint paint = DlGraphics.GetNewSKPaintWithDefaults())
            {

                string string1 = "Hello World!\nSecond Line...\nThird Line";

                paint.Color = SKColors.White;
                paintInfo.Canvas.DrawRect(
                    0, 0,
                    paintInfo.Width,
                    paintInfo.Height,
                    paint);


                paint.Color = SKColors.Red;

                DlTextOptions TextOptions = new DlTextOptions();
                TextOptions.HorizontalAlignment = DlTextHorizontalAlignment.Left;
                TextOptions.VerticalAlignment = DlTextVerticalAlignment.Top;
                TextOptions.FitmentMode = DlTextFitmentMode.Normal;
                TextOptions.LineSpacingMultiplier = 1.0f;
                TextOptions.IsStrikethrough = true;
                TextOptions.IsUnderline = true;

                paint.TextSize = 72;
                SKPath pathOfText = DlTextLayout.GetTextPath(string1, TextOptions, paint, 0, 0);
                paintInfo.Canvas.DrawPath(pathOfText, paint);

            }
        }

        /// <summary>
        /// Draws two lines, each 2*CrossHairSize long, crossing at point.
        /// </summary>
        public static void DrawCrosshairs(DlGraphicsPaintInfo paintInfo, SKPoint point,float CrossHairSize, SKPaint CrossHairPaint)
        {
            // Vertical line
            paintInfo.Canvas.DrawLine(
                point.X, point.Y - CrossHairSize,
                point.X, point.Y + CrossHairSize,
                CrossHairPaint
            );

            // Horizontal line
            paintInfo.Canvas.DrawLine(
                    point.X - CrossHairSize, point.Y,
                    point.X + CrossHairSize, point.Y,
                    CrossHairPaint
            );

        }


        /// <summary>
        /// Draws a square grid, twelve crosshairs and the text under every pairing of left, center
        /// or right with top, middle, baseline or bottom. Each text's reference point sits on a
        /// crosshair, so the alignment can be checked by eye. Labels name the rows, the columns and
        /// the fitment mode.
        /// </summary>
        public static void RenderTextLayoutDemoFull(string textString, DlGraphicsPaintInfo paintInfo, DlTextFitmentMode FitmentMode)
        {

            // Texts with at most this many lines keep the full demo text size.
            const int CROSSHAIR_LINE_COUNTS_ASSUMPTION = 1;

            using (SKPaint paint = DlGraphics.GetNewSKPaintWithDefaults())
            {
                // Line count is one more than the number of '\n' characters, matching how
                // GetMultiLineTextPath splits.
                uint lineCount = 1;
                {
                    foreach (char c in textString)
                    {
                        if (c == '\n') lineCount++;
                    }
                }

                // The smaller side sets the size of a square area, so the layout keeps its shape
                // on any canvas.
                float Width = Math.Min(paintInfo.Width, paintInfo.Height); // Force as square


                paintInfo.Canvas.Clear(SKColors.LightGray);

                // Draw helper lines

                paint.Style = SKPaintStyle.Stroke;
                paint.Color = SKColors.Black;
                paint.StrokeCap = SKStrokeCap.Square;
                paint.StrokeWidth = Width * 0.005f;

                // Vertical grid lines at quarters of the square.
                paintInfo.Canvas.DrawLine(Width * 0.0f, 0, Width * 0.0f, Width, paint);
                paintInfo.Canvas.DrawLine(Width * 0.25f, 0, Width * 0.25f, Width, paint);
                paintInfo.Canvas.DrawLine(Width * 0.5f, 0, Width * 0.5f, Width, paint);
                paintInfo.Canvas.DrawLine(Width * 0.75f, 0, Width * 0.75f, Width, paint);
                paintInfo.Canvas.DrawLine(Width * 1.0f, 0, Width * 1.0f, Width, paint);

                // Horizontal grid lines at fifths of the square.
                paintInfo.Canvas.DrawLine(0, Width * 0.0f, Width, Width * 0.0f, paint);
                paintInfo.Canvas.DrawLine(0, Width * 0.2f, Width, Width * 0.2f, paint);
                paintInfo.Canvas.DrawLine(0, Width * 0.4f, Width, Width * 0.4f, paint);
                paintInfo.Canvas.DrawLine(0, Width * 0.6f, Width, Width * 0.6f, paint);
                paintInfo.Canvas.DrawLine(0, Width * 0.8f, Width, Width * 0.8f, paint);
                paintInfo.Canvas.DrawLine(0, Width * 1.0f, Width, Width * 1.0f, paint);

                // Where the texts are drawn ?

                SKPoint point_FitmentShow = new SKPoint(Width * 0.125f, Width * 0.10f);

                // Column headings along the top row.
                SKPoint point_HorizontalLeft = new SKPoint(Width * 0.375f, Width * 0.10f);
                SKPoint point_HorizontalCenter = new SKPoint(Width * 0.625f, Width * 0.10f);
                SKPoint point_HorizontalRight = new SKPoint(Width * 0.875f, Width * 0.10f);

                // Row headings down the first column, at the heights of the reference rows.
                SKPoint point_VerticalTop = new SKPoint(Width * 0.125f, Width * 0.30f);
                SKPoint point_VerticalMiddle = new SKPoint(Width * 0.125f, Width * 0.50f);
                SKPoint point_VerticalBaseline = new SKPoint(Width * 0.125f, Width * 0.7f);
                SKPoint point_VerticalBottom = new SKPoint(Width * 0.125f, Width * 0.90f);

                // Reference points for the twelve alignment pairs: columns are left, center and
                // right; rows are top, middle, baseline and bottom.
                SKPoint point_Left_Top = new SKPoint(Width * 0.30f, Width * 0.25f);
                SKPoint point_Left_Middle = new SKPoint(Width * 0.30f, Width * 0.50f);
                SKPoint point_Left_Baseline = new SKPoint(Width * 0.30f, Width * 0.70f);
                SKPoint point_Left_Bottom = new SKPoint(Width * 0.30f, Width * 0.95f);

                SKPoint point_Center_Top = new SKPoint(Width * 0.625f, Width * 0.25f);
                SKPoint point_Center_Middle = new SKPoint(Width * 0.625f, Width * 0.50f);
                SKPoint point_Center_Baseline = new SKPoint(Width * 0.625f, Width * 0.70f);
                SKPoint point_Center_Bottom = new SKPoint(Width * 0.625f, Width * 0.95f);

                SKPoint point_Right_Top = new SKPoint(Width * 0.95f, Width * 0.25f);
                SKPoint point_Right_Middle = new SKPoint(Width * 0.95f, Width * 0.50f);
                SKPoint point_Right_Baseline = new SKPoint(Width * 0.95f, Width * 0.70f);
                SKPoint point_Right_Bottom = new SKPoint(Width * 0.95f, Width * 0.95f);



                // Setup crosshair paint object

                paint.Style = SKPaintStyle.Stroke;
                // Thin blue crosshairs mark the reference points, drawn before the text so the
                // text lies over them.
                paint.Color = SKColors.Blue;
                paint.StrokeCap = SKStrokeCap.Butt;
                paint.StrokeWidth = Width * 0.003f;

                // Draw crosshairs

                float crosshairSize = Width * 0.04f;
                // Each crosshair arm is 4% of the square, so it reaches beyond text at the label
                // size.
                DrawCrosshairs(paintInfo, point_Left_Top, crosshairSize, paint);
                DrawCrosshairs(paintInfo, point_Left_Middle, crosshairSize, paint);
                DrawCrosshairs(paintInfo, point_Left_Baseline, crosshairSize, paint);
                DrawCrosshairs(paintInfo, point_Left_Bottom, crosshairSize, paint);

                DrawCrosshairs(paintInfo, point_Center_Top, crosshairSize, paint);
                DrawCrosshairs(paintInfo, point_Center_Middle, crosshairSize, paint);
                DrawCrosshairs(paintInfo, point_Center_Baseline, crosshairSize, paint);
                DrawCrosshairs(paintInfo, point_Center_Bottom, crosshairSize, paint);

                DrawCrosshairs(paintInfo, point_Right_Top, crosshairSize, paint);
                DrawCrosshairs(paintInfo, point_Right_Middle, crosshairSize, paint);
                DrawCrosshairs(paintInfo, point_Right_Baseline, crosshairSize, paint);
                DrawCrosshairs(paintInfo, point_Right_Bottom, crosshairSize, paint);

                // Setup paint object for texts

                paint.Style = SKPaintStyle.Fill;
                paint.Color = SKColors.Black;
                paint.TextSize = Width * 0.05f;

                // Draw texts

                paint.Typeface = SKTypeface.FromFamilyName(null, SKFontStyleWeight.Bold, SKFontStyleWidth.Normal, SKFontStyleSlant.Italic);
                // Labels use default options, so each is centred both ways on its point. The
                // fitment label spans two lines.
                paintInfo.Canvas.DrawPath(DlTextLayout.GetTextPath(FitmentMode.ToString() + "\nFitment",
                    new DlTextOptions(),
                    paint, point_FitmentShow.X, point_FitmentShow.Y), paint);

                {
                    paint.Typeface = SKTypeface.FromFamilyName(null, SKFontStyleWeight.Bold, SKFontStyleWidth.Normal, SKFontStyleSlant.Upright);
                    paintInfo.Canvas.DrawPath(DlTextLayout.GetTextPath("Left",
                        new DlTextOptions(),
                        paint,
                        point_HorizontalLeft.X, point_HorizontalLeft.Y), paint);
                    paintInfo.Canvas.DrawPath(DlTextLayout.GetTextPath("Center",
                        new DlTextOptions(),
                        paint,
                        point_HorizontalCenter.X, point_HorizontalCenter.Y), paint);
                    paintInfo.Canvas.DrawPath(DlTextLayout.GetTextPath("Right",
                        new DlTextOptions(),
                        paint,
                        point_HorizontalRight.X, point_HorizontalRight.Y), paint);

                }
                {
                    paint.Typeface = SKTypeface.FromFamilyName(null, SKFontStyleWeight.Bold, SKFontStyleWidth.Normal, SKFontStyleSlant.Upright);
                    paintInfo.Canvas.DrawPath(DlTextLayout.GetTextPath("Top",
                        new DlTextOptions(),
                        paint,
                        point_VerticalTop.X, point_VerticalTop.Y), paint);

                    paintInfo.Canvas.DrawPath(DlTextLayout.GetTextPath("Middle",
                        new DlTextOptions(),
                        paint,
                        point_VerticalMiddle.X, point_VerticalMiddle.Y), paint);

                    paintInfo.Canvas.DrawPath(DlTextLayout.GetTextPath("Baseline",
                        new DlTextOptions(),
                        paint,
                        point_VerticalBaseline.X, point_VerticalBaseline.Y), paint);

                    paintInfo.Canvas.DrawPath(DlTextLayout.GetTextPath("Bottom",
                        new DlTextOptions(),
                        paint,
                        point_VerticalBottom.X, point_VerticalBottom.Y), paint);
                }

                paint.Style = SKPaintStyle.Fill;
                paint.Color = SKColors.Red;

                paint.TextSize = Width * 0.05f;

                // Text shrinks by 0.6% of the square per line beyond one. With a square of 500 and
                // three lines, 25 becomes 25-2*3=19.
                if (lineCount > CROSSHAIR_LINE_COUNTS_ASSUMPTION)
                {
                    paint.TextSize -= Width * 0.006f * (lineCount-CROSSHAIR_LINE_COUNTS_ASSUMPTION);
                }

                // The demo text uses one named family so its metrics are the same in every cell.
                paint.Typeface = SKTypeface.FromFamilyName("Arial", SKFontStyleWeight.Normal, SKFontStyleWidth.Normal, SKFontStyleSlant.Upright);

                // This one options object is reused for all twelve cells; only the two alignments
                // change between calls.
                DlTextOptions TextOptions = new DlTextOptions()
                {
                    HorizontalAlignment = DlTextHorizontalAlignment.Left,
                    VerticalAlignment = DlTextVerticalAlignment.Top,
                    FitmentMode = FitmentMode,
                    LineSpacingMultiplier = 1.0f,

                    IsStrikethrough = false,
                    IsUnderline = false
                };

                TextOptions.HorizontalAlignment = DlTextHorizontalAlignment.Left;
                TextOptions.VerticalAlignment = DlTextVerticalAlignment.Top;
                // Left and top puts the start of the first line's top at the crosshair.
                paintInfo.Canvas.DrawPath(DlTextLayout.GetTextPath(textString, TextOptions, paint, point_Left_Top.X, point_Left_Top.Y), paint);

                TextOptions.HorizontalAlignment = DlTextHorizontalAlignment.Left;
                TextOptions.VerticalAlignment = DlTextVerticalAlignment.Middle;
                paintInfo.Canvas.DrawPath(DlTextLayout.GetTextPath(textString, TextOptions, paint, point_Left_Middle.X, point_Left_Middle.Y), paint);

                TextOptions.HorizontalAlignment = DlTextHorizontalAlignment.Left;
                TextOptions.VerticalAlignment = DlTextVerticalAlignment.Baseline;
                paintInfo.Canvas.DrawPath(DlTextLayout.GetTextPath(textString, TextOptions, paint, point_Left_Baseline.X, point_Left_Baseline.Y), paint);

                TextOptions.HorizontalAlignment = DlTextHorizontalAlignment.Left;
                TextOptions.VerticalAlignment = DlTextVerticalAlignment.Bottom;
                paintInfo.Canvas.DrawPath(DlTextLayout.GetTextPath(textString, TextOptions, paint, point_Left_Bottom.X, point_Left_Bottom.Y), paint);

                TextOptions.HorizontalAlignment = DlTextHorizontalAlignment.Center;
                TextOptions.VerticalAlignment = DlTextVerticalAlignment.Top;
                paintInfo.Canvas.DrawPath(DlTextLayout.GetTextPath(textString, TextOptions, paint, point_Center_Top.X, point_Center_Top.Y), paint);

                TextOptions.HorizontalAlignment = DlTextHorizontalAlignment.Center;
                TextOptions.VerticalAlignment = DlTextVerticalAlignment.Middle;
                paintInfo.Canvas.DrawPath(DlTextLayout.GetTextPath(textString, TextOptions, paint, point_Center_Middle.X, point_Center_Middle.Y), paint);

                TextOptions.HorizontalAlignment = DlTextHorizontalAlignment.Center;
                TextOptions.VerticalAlignment = DlTextVerticalAlignment.Baseline;
                // For multi-line text, Baseline is laid out as Middle, so this cell then matches
                // the middle row.
                paintInfo.Canvas.DrawPath(DlTextLayout.GetTextPath(textString, TextOptions, paint, point_Center_Baseline.X, point_Center_Baseline.Y), paint);

                TextOptions.HorizontalAlignment = DlTextHorizontalAlignment.Center;
                TextOptions.VerticalAlignment = DlTextVerticalAlignment.Bottom;
                paintInfo.Canvas.DrawPath(DlTextLayout.GetTextPath(textString, TextOptions, paint, point_Center_Bottom.X, point_Center_Bottom.Y), paint);

                TextOptions.HorizontalAlignment = DlTextHorizontalAlignment.Right;
                TextOptions.VerticalAlignment = DlTextVerticalAlignment.Top;
                paintInfo.Canvas.DrawPath(DlTextLayout.GetTextPath(textString, TextOptions, paint, point_Right_Top.X, point_Right_Top.Y), paint);

                TextOptions.HorizontalAlignment = DlTextHorizontalAlignment.Right;
                TextOptions.VerticalAlignment = DlTextVerticalAlignment.Middle;
                paintInfo.Canvas.DrawPath(DlTextLayout.GetTextPath(textString, TextOptions, paint, point_Right_Middle.X, point_Right_Middle.Y), paint);

                TextOptions.HorizontalAlignment = DlTextHorizontalAlignment.Right;
                TextOptions.VerticalAlignment = DlTextVerticalAlignment.Baseline;
                paintInfo.Canvas.DrawPath(DlTextLayout.GetTextPath(textString, TextOptions, paint, point_Right_Baseline.X, point_Right_Baseline.Y), paint);

                TextOptions.HorizontalAlignment = DlTextHorizontalAlignment.Right;
                TextOptions.VerticalAlignment = DlTextVerticalAlignment.Bottom;
                paintInfo.Canvas.DrawPath(DlTextLayout.GetTextPath(textString, TextOptions, paint, point_Right_Bottom.X, point_Right_Bottom.Y), paint);
            }

        }

    }
}
