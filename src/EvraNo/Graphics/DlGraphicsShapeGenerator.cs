/*
 * Builds SkiaSharp paths for shapes: a toothed gear outline, a rectangle with optionally rounded
 * or indented corners and bowed sides, and a row of signal bars. FlattenPath turns a path into
 * straight segments by sampling it at fixed distances. WrapPathWithLinePattern repeats a short
 * pattern path along a shape, reading each pattern point's X as distance along the shape and its Y
 * as an offset across it. WrapPath_Tooth builds one tooth period of the chosen type, sized so
 * ToothCount periods fill the shape's length, and hands it to WrapPathWithLinePattern.
 */
using System;
using System.Linq;
using SkiaSharp;

namespace EvraNo.Graphics
{
    public static class DlGraphicsShapeGenerator
    {
        /// <summary>
        /// Selects the one-period pattern WrapPath_Tooth builds; the three taper values share one
        /// case and differ only in how much of each period the slanted flanks take.
        /// </summary>
        public enum DlGraphicsToothType
        {
            Straight,
            StraightSmallTaper,
            StraightMediumTaper,
            StraightLargeTaper,
            SawToothPlain,
            SawToothMTooth,
            SawToothLance,
            SawToothGreatAmerican,
        }

        /// <summary>
        /// Only ClosePath exists, and WrapPathDefault has the same bit, so the default closes the
        /// wrapped path.
        /// </summary>
        [Flags]
        public enum DlGraphicsWrapPathFlags
        {
            ClosePath = 0x01,

            WrapPathDefault = 0x01,
        }

        /// <summary>
        /// Bits 0x01 to 0x08 pick corners to round and the combined values are their unions, so
        /// RoundAllCorners is 0x0F; IndentCorners reverses the corner arcs and IndentSides turns
        /// each side that leads into a rounded corner into a shallow arc.
        /// </summary>
        [Flags]
        public enum DlGraphicsRoundRectFlags
        {
            RoundTopLeftCorner = 0x01,
            RoundTopRightCorner = 0x02,
            RoundBottomLeftCorner = 0x04,
            RoundBottomRightCorner = 0x08,
            RoundAllCorners = 0x01 + 0x02 + 0x04 + 0x08,
            RoundTopCorners = 0x01 + 0x02,
            RoundBottomCorners = 0x04 + 0x08,
            RoundLeftCorners = 0x01 + 0x04,
            RoundRightCorners = 0x02 + 0x08,

            IndentCorners = 0x10,
            IndentSides = 0x20,
        }

        /// <summary>
        /// Equals the literal 0.25f defaults of the precision parameters below; those do not read
        /// this constant, so changing it leaves them unchanged.
        /// </summary>
        public const float DefaultFlattenPrecision = 0.25f;
        /// <summary>
        /// Angles are worked in radians and turned into degrees for ArcTo. Each of the num_teeth
        /// iterations covers one pitch of two angle_radius: an arc on the inner circle for the
        /// root, then an arc on the outer circle for the tooth tip, and ArcTo joins each arc to the
        /// previous point with a straight flank.
        /// </summary>
        public static SKPath GenerateShape_Gear(SKPoint center, float radius, float tooth_length, int num_teeth, bool start_with_tooth)
        {
            // Half the angular pitch. Example: 8 teeth give about 0.3927 rad, so angle_sweep is
            // 22.5 degrees.
            float angle_radius = (float) (Math.PI / num_teeth);
            float angle_sweep = (float) (angle_radius * 180.0f / Math.PI);

            // Angular width of a tooth tip on the outer circle. Example: radius 100, tooth_length
            // 10, 8 teeth: (39.27 - 2) / 110 is about 0.3388 rad, or 19.41 degrees.
            float angle_tooth = (radius * angle_radius - 2.0f) / (radius + tooth_length);
            float angle_tooth_deg = (float)(angle_tooth * 180.0f / Math.PI);

            // Splits what the tip leaves of its half pitch evenly, so the tip arc starts angle_gap
            // into its slot and ends angle_gap before the slot ends; in the example about 0.027
            // rad (1.54 degrees) on each side.
            float angle_gap = (angle_radius - angle_tooth) / 2.0f;

            float angle_start;

            // The half-pitch shift decides what is centered on angle 0, the +X direction: with
            // true the last tooth tip is centered there, with false the first root arc is.
            if (start_with_tooth == true)
            {
                angle_start = angle_radius / 2;
            }
            else
            {
                angle_start = -angle_radius / 2;
            }

            // The inner box is inset by tooth_length, so the root circle's radius is radius minus
            // tooth_length.
            SKRect rect_otr = new SKRect(center.X - radius, center.Y - radius, center.X + radius, center.Y + radius);
            SKRect rect_inr = new SKRect(center.X - radius + tooth_length, center.Y - radius + tooth_length, center.X + radius - tooth_length, center.Y + radius - tooth_length);

            SKPath path = new SKPath();

            // draw the circle for the gear!
            for (int i = 0; i < num_teeth; i++)
            {
                float theta;

                theta = (float) (angle_start * 180.0f / Math.PI);
                // With forceMoveTo false, ArcTo draws a line from the current point to the arc's
                // start, which forms the flank; on the empty path the first arc simply starts the
                // contour.
                path.ArcTo(rect_inr, theta, angle_sweep, false);
                angle_start += angle_radius;

                theta = (float) ((angle_start + angle_gap) * 180.0f / Math.PI);
                path.ArcTo(rect_otr, theta, angle_tooth_deg, false);
                angle_start += angle_radius;
            }

            // Close adds the final flank from the last tip back to the first root arc.
            path.Close();

            return path;

        }

        /// <summary>
        /// Traces the outline from the top-left corner, going down the left side first for
        /// CounterClockwise and along the top first otherwise. A corner whose flag is set gets an
        /// elliptical arc; otherwise the path runs straight into the sharp corner point. When
        /// neither radius is above zero, a plain or side-indented rectangle is drawn instead.
        /// </summary>
        public static SKPath GenerateShape_RoundRect(float x, float y, float width, float height, float rx, float ry, SKPathDirection direction = SKPathDirection.Clockwise, DlGraphicsRoundRectFlags flags = DlGraphicsRoundRectFlags.RoundAllCorners)
        {
            SKPath path = new SKPath();

            // Radius for the side arcs; three times the longer edge keeps them shallow. Example:
            // width 100, height 40 gives 300, and a 100-long side then bows by about 300 -
            // sqrt(300² - 50²), roughly 4.2.
            float indentLength = Math.Max (width, height) * 3;

            SKPathDirection arcDirection, sideDirection;

            // Side arcs always run against the outline's direction so they curve the other way
            // from a convex corner; corner arcs run with it unless IndentCorners reverses them.
            if (direction == SKPathDirection.CounterClockwise)
            {
                if (flags.HasFlag (DlGraphicsRoundRectFlags.IndentCorners))
                {
                    arcDirection = SKPathDirection.Clockwise;
                }
                else
                {
                    arcDirection = SKPathDirection.CounterClockwise;
                }

                sideDirection = SKPathDirection.Clockwise;
            }
            else
            {
                if (flags.HasFlag(DlGraphicsRoundRectFlags.IndentCorners))
                {
                    arcDirection = SKPathDirection.CounterClockwise;
                }
                else
                {
                    arcDirection = SKPathDirection.Clockwise;
                }

                sideDirection = SKPathDirection.CounterClockwise;
            }

            // Clamping keeps the two arcs on one side from overlapping. Example: width 30 with rx
            // 20 becomes rx 15, leaving the straight part of the top side zero long.
            if (rx > width / 2)
            {
                rx = width / 2;
            }

            if (ry > height / 2)
            {
                ry = height / 2;
            }

            if (rx > 0 || ry > 0)
            {
                // The path starts and ends at capAngle, a point the helper derives from the
                // top-left corner's center at 225 degrees, so the top-left arc is drawn in two
                // pieces, as the first segment and the last one.
                SKPoint capAngle = DlGraphicsHelper.ConvertPointPolarToCartesian(x + rx, y + ry, rx, ry, 225.0f);
                
                // With IndentCorners the point is taken around the corner point (x, y) itself at
                // 45 degrees, since those corner arcs are drawn the other way.
                if (flags.HasFlag (DlGraphicsRoundRectFlags.IndentCorners))
                {
                    capAngle = DlGraphicsHelper.ConvertPointPolarToCartesian(x, y, rx, ry, 45.0f);
                }

                // Order in this branch: left side down, bottom to the right, right side up, top to
                // the left, then back to capAngle.
                if (direction == SKPathDirection.CounterClockwise)
                {
                    // Without the top-left flag the path starts at the sharp corner and capAngle
                    // is not used.
                    if (flags.HasFlag(DlGraphicsRoundRectFlags.RoundTopLeftCorner))
                    {
                        path.MoveTo(capAngle);
                        path.ArcTo(rx, ry, 0, SKPathArcSize.Small, arcDirection, x, y + ry);
                    }
                    else
                    {
                        path.MoveTo(x, y);
                    }

                    // Each rounded corner is preceded by its incoming side, a shallow arc with
                    // IndentSides or else a straight line, ending where the corner arc begins.
                    if (flags.HasFlag(DlGraphicsRoundRectFlags.RoundBottomLeftCorner))
                    {
                        if (flags.HasFlag(DlGraphicsRoundRectFlags.IndentSides))
                        {
                            path.ArcTo(indentLength, indentLength, 0, SKPathArcSize.Small, sideDirection, x, y + height - ry);
                        }
                        else
                        {
                            path.LineTo(x, y + height - ry);
                        }

                        path.ArcTo(rx, ry, 0, SKPathArcSize.Small, arcDirection, x + rx, y + height);
                    }
                    else
                    {
                        // An unrounded corner takes one straight line to the corner point, with no
                        // side arc even when IndentSides is set.
                        path.LineTo(x, y + height);
                    }

                    if (flags.HasFlag(DlGraphicsRoundRectFlags.RoundBottomRightCorner))
                    {
                        if (flags.HasFlag(DlGraphicsRoundRectFlags.IndentSides))
                        {
                            path.ArcTo(indentLength, indentLength, 0, SKPathArcSize.Small, sideDirection, x + width - rx, y + height);
                        }
                        else
                        {
                            path.LineTo(x + width - rx, y + height);
                        }

                        path.ArcTo(rx, ry, 0, SKPathArcSize.Small, arcDirection, x + width, y + height - ry);
                    }
                    else
                    {
                        path.LineTo(x + width, y + height);
                    }

                    if (flags.HasFlag(DlGraphicsRoundRectFlags.RoundTopRightCorner))
                    {
                        if (flags.HasFlag(DlGraphicsRoundRectFlags.IndentSides))
                        {
                            path.ArcTo(indentLength, indentLength, 0, SKPathArcSize.Small, sideDirection, x + width, y + ry);
                        }
                        else
                        {
                            path.LineTo(x + width, y + ry);
                        }

                        path.ArcTo(rx, ry, 0, SKPathArcSize.Small, arcDirection, x + width - rx, y);
                    }
                    else
                    {
                        path.LineTo(x + width, y);
                    }

                    if (flags.HasFlag(DlGraphicsRoundRectFlags.RoundTopLeftCorner))
                    {
                        if (flags.HasFlag(DlGraphicsRoundRectFlags.IndentSides))
                        {
                            path.ArcTo(indentLength, indentLength, 0, SKPathArcSize.Small, sideDirection, x + rx, y);
                        }
                        else
                        {
                            path.LineTo(x + rx, y);
                        }


                        // Ends on capAngle, joining the split top-left arc so Close has nothing
                        // left to span.
                        path.ArcTo(rx, ry, 0, SKPathArcSize.Small, arcDirection, capAngle.X, capAngle.Y);
                    }
                    else
                    {
                        path.LineTo(x, y);
                    }
                }
                else
                {
                    // Clockwise order: top to the right, right side down, bottom to the left, left
                    // side up.
                    if (flags.HasFlag(DlGraphicsRoundRectFlags.RoundTopLeftCorner))
                    {
                        path.MoveTo(capAngle);
                        path.ArcTo(rx, ry, 0, SKPathArcSize.Small, arcDirection, x + rx, y);
                    }
                    else
                    {
                        path.MoveTo(x, y);
                    }

   
                    if (flags.HasFlag(DlGraphicsRoundRectFlags.RoundTopRightCorner))
                    {
                        if (flags.HasFlag(DlGraphicsRoundRectFlags.IndentSides))
                        {
                            path.ArcTo(indentLength, indentLength, 0, SKPathArcSize.Small, sideDirection, x + width - rx, y);
                        }
                        else
                        {
                            path.LineTo(x + width - rx, y);
                        }
                        
                        path.ArcTo(rx, ry, 0, SKPathArcSize.Small, arcDirection, x + width, y + ry);
                    }
                    else
                    {
                        path.LineTo(x + width, y);
                    }




                    if (flags.HasFlag(DlGraphicsRoundRectFlags.RoundBottomRightCorner))
                    {
                        if (flags.HasFlag(DlGraphicsRoundRectFlags.IndentSides))
                        {
                            path.ArcTo(indentLength, indentLength, 0, SKPathArcSize.Small, sideDirection, x + width, y + height - ry);
                        }
                        else
                        {
                            path.LineTo(x + width, y + height - ry);
                        }

                        path.ArcTo(rx, ry, 0, SKPathArcSize.Small, arcDirection, x + width - rx, y + height);
                    }
                    else
                    {
                        path.LineTo(x + width, y + height);
                    }



                    if (flags.HasFlag(DlGraphicsRoundRectFlags.RoundBottomLeftCorner))
                    {
                        if (flags.HasFlag(DlGraphicsRoundRectFlags.IndentSides))
                        {
                            path.ArcTo(indentLength, indentLength, 0, SKPathArcSize.Small, sideDirection, x + rx, y + height);
                        }
                        else
                        {
                            path.LineTo(x + rx, y + height);
                        }

                        path.ArcTo(rx, ry, 0, SKPathArcSize.Small, arcDirection, x, y + height - ry);
                    }
                    else
                    {
                        path.LineTo(x, y + height);
                    }




                    if (flags.HasFlag(DlGraphicsRoundRectFlags.RoundTopLeftCorner))
                    {
                        if (flags.HasFlag(DlGraphicsRoundRectFlags.IndentSides))
                        {
                            path.ArcTo(indentLength, indentLength, 0, SKPathArcSize.Small, sideDirection, x, y + ry);

                        }
                        else
                        {
                            path.LineTo(x, y + ry);
                        }

                        path.ArcTo(rx, ry, 0, SKPathArcSize.Small, arcDirection, capAngle.X, capAngle.Y);
                    }
                    else
                    {
                        path.LineTo(x, y);
                    }
                }
            }
            else
            {
                // With zero radii every corner is sharp, whatever the corner flags say.
                if (direction == SKPathDirection.CounterClockwise)
                {
                    path.MoveTo(x, y);

                    // With IndentSides all four sides are arcs, the last one returning to (x, y);
                    // otherwise three lines are drawn and Close supplies the fourth side.
                    if (flags.HasFlag(DlGraphicsRoundRectFlags.IndentSides))
                    { 
                        path.ArcTo(indentLength, indentLength, 0, SKPathArcSize.Small, sideDirection, x, y + height);
                        path.ArcTo(indentLength, indentLength, 0, SKPathArcSize.Small, sideDirection, x + width, y + height);
                        path.ArcTo(indentLength, indentLength, 0, SKPathArcSize.Small, sideDirection, x + width, y);
                        path.ArcTo(indentLength, indentLength, 0, SKPathArcSize.Small, sideDirection, x, y);
                    }
                    else
                    {
                        path.LineTo(x, y + height);
                        path.LineTo(x + width, y + height);
                        path.LineTo(x + width, y);
                    }
                }
                else
                {
                    path.MoveTo(x, y);

                    if (flags.HasFlag(DlGraphicsRoundRectFlags.IndentSides))
                    {
                        path.ArcTo(indentLength, indentLength, 0, SKPathArcSize.Small, sideDirection, x + width, y);
                        path.ArcTo(indentLength, indentLength, 0, SKPathArcSize.Small, sideDirection, x + width, y + height);
                        path.ArcTo(indentLength, indentLength, 0, SKPathArcSize.Small, sideDirection, x, y + height);
                        path.ArcTo(indentLength, indentLength, 0, SKPathArcSize.Small, sideDirection, x, y);
                    }
                    else
                    {
                        path.LineTo(x + width, y);
                        path.LineTo(x + width, y + height);
                        path.LineTo(x, y + height);
                    }
                }
            }

            path.Close();

            return path;
        }

        /// <summary>
        /// Draws NumBars closed quadrilaterals side by side, each standing on rect.Bottom with a
        /// slanted top whose height at any x equals that x's distance from rect.Left, so all tops
        /// lie on one diagonal rising to the right. Heights are measured in width units, so the
        /// tallest top reaches at most rect.Width above the bottom whatever rect.Height is.
        /// </summary>
        public static SKPath GenerateShape_WirelessSignalStrengthIndicator(SKRect rect, int NumBars = 5, float BarWidthFactor = 0.7f)
        {
            SKPath path = new SKPath();

            // NumBars is raised to at least 1 and BarWidthFactor clamped to 0..1, so the slot
            // division below never divides by zero.
            if (NumBars < 1)
            {
                NumBars = 1;
            }

            if (BarWidthFactor < 0)
            {
                BarWidthFactor = 0;
            }

            if (BarWidthFactor > 1.0f)
            {
                BarWidthFactor = 1.0f;
            }

            // Each bar gets a slot of Width / NumBars, and barWidthSpace is where the bar's right
            // edge sits within it, so the bar covers BarWidthFactor of the slot, centered.
            // Example: width 100, 5 bars, factor 0.7: slot 20 and barWidthSpace 20 - 3 = 17, so
            // bar i spans x from i*20 + 3 to i*20 + 17.
            float barWidthDrawn = (rect.Width / NumBars);
            float barWidthSpace = barWidthDrawn - (barWidthDrawn * (1.0f - BarWidthFactor)) / 2;

            for (int i = 0; i < NumBars; i++)
            {
                // topLeft is the bar's right, taller edge and bottomRight its left, shorter edge;
                // in the example bar 0 rises from height 3 at x 3 to height 17 at x 17.
                SKPoint topLeft = new SKPoint(rect.Left + (i * barWidthDrawn) + barWidthSpace, rect.Bottom - (i * barWidthDrawn) - barWidthSpace);
                SKPoint bottomRight = new SKPoint(rect.Left + ((i + 1) * barWidthDrawn) - barWidthSpace, rect.Bottom - ((i + 1) * barWidthDrawn) + barWidthSpace);

                path.MoveTo(topLeft.X, rect.Bottom);
                path.LineTo(topLeft);
                path.LineTo(bottomRight);
                path.LineTo(bottomRight.X, rect.Bottom);
                // Each bar is its own closed contour, so the path holds NumBars contours.
                path.Close();
            }

            return path;
        }

        /// <summary>
        /// Walks the path with SKPathMeasure and builds a polyline: a MoveTo at distance 0, a
        /// LineTo every precision units, then one at the exact end. The measure is never moved past
        /// its first contour, so only that contour is sampled. precision must be positive, or
        /// distance never grows.
        /// </summary>
        public static SKPath FlattenPath(SKPath pathToFlatten, float precision = 0.25f, bool bClosePath = false)
        {
            SKPath flatPath = new SKPath();

            SKPathMeasure pathMeasure = new SKPathMeasure(pathToFlatten);

            // An empty path has Length 0 and its position lookups fail, so an empty path comes
            // back.
            if (pathMeasure.GetPosition(0, out SKPoint pt))
            {
                flatPath.MoveTo(pt);
            }

            float distance;

            for (distance = precision; distance < pathMeasure.Length; distance += precision)
            {
                if (pathMeasure.GetPosition(distance, out pt))
                {
                    flatPath.LineTo(pt);
                }
            }

            // The loop stops before sampling Length, so the exact end point is always added and
            // the last segment can be shorter than precision. Example: Length 1.0 with precision
            // 0.3 samples 0, 0.3, 0.6 and 0.9, then the end at 1.0; precision 0.25 ends at 1.0 too.
            if (pathMeasure.GetPosition(pathMeasure.Length, out pt))
            {
                flatPath.LineTo(pt);
            }

            // Closing joins the end to the start; for a closed source the end point equals the
            // start and the closing segment has zero length.
            if (bClosePath == true)
            {
                flatPath.Close();
            }

            return flatPath;
        }

        /// <summary>
        /// Stamps the pattern every amountToAdvanceOnShape units along the shape and samples each
        /// stamp every precision units. A sample's X plus the stamp offset picks a spot on the
        /// shape, GetMatrix gives the position and tangent there, and MapPoint(0, Y) moves Y units
        /// along the shape's normal. All samples of all stamps join into one contour.
        /// </summary>
        public static SKPath WrapPathWithLinePattern(SKPath ShapeToWrapAround, SKPath LinePattern, float amountToAdvanceOnShape, float precision = 0.25f, DlGraphicsWrapPathFlags WrapPathFlags = DlGraphicsWrapPathFlags.WrapPathDefault)
        {
            SKPath WrappedPath = new SKPath();

            // A zero or negative advance would never move the outer loop forward, so an empty path
            // is returned instead.
            if (amountToAdvanceOnShape < Single.Epsilon)
            {
                return WrappedPath;
            }

            SKPathMeasure shapeMeasure = new SKPathMeasure(ShapeToWrapAround);
            SKPathMeasure lineMeasure = new SKPathMeasure (LinePattern);

            // Only the very first sample starts a contour; later stamps go on with LineTo, so they
            // join without gaps.
            bool bFirst = true; 

            for (float shapeDistOuter = 0; shapeDistOuter < shapeMeasure.Length; shapeDistOuter += amountToAdvanceOnShape)
            {
                float distanceCarryOver = 0;

                bool foundUnevenEnd = false;

                for (float lineDist = 0; lineDist < lineMeasure.Length;)
                {

                    SKPoint posOnLine;
                    SKMatrix shapeMatrix;

                    lineMeasure.GetPosition(lineDist, out posOnLine);

                    // The pattern's own X is used, not lineDist, so vertical pattern edges, whose
                    // X stays fixed, map to lines straight across the shape. A sample is added
                    // only when GetMatrix returns true.
                    if (shapeMeasure.GetMatrix (shapeDistOuter + posOnLine.X, out shapeMatrix, SKPathMeasureMatrixFlags.GetPositionAndTangent))
                    {
                        SKPoint posOnShape = shapeMatrix.MapPoint(0, posOnLine.Y);

                        if (bFirst == true)
                        {
                            WrappedPath.MoveTo(posOnShape);
                            bFirst = false;
                        }
                        else
                        {
                            WrappedPath.LineTo(posOnShape);
                        }
                    }

                    // if we went past the end of the line, take one last sample at its end, a
                    // millionth of its length short of it so that the loop test still passes

                    lineDist += precision;

                    // Example: pattern length 1.0, precision 0.3: samples at 0, 0.3, 0.6 and 0.9,
                    // then lineDist 1.2 is pulled back to 0.999999 for one more sample, and the
                    // next step passes the end with foundUnevenEnd set, ending the stamp.
                    if (lineDist >= lineMeasure.Length && foundUnevenEnd == false)
                    {
                        lineDist = lineMeasure.Length * (1f - 1e-6f);
                        foundUnevenEnd = true;
                    }
                }

                shapeDistOuter -= distanceCarryOver;
            }

            // Closing draws a line from the last stamp's end back to the first sample.
            if (WrapPathFlags.HasFlag(DlGraphicsWrapPathFlags.ClosePath))
            {
                WrappedPath.Close();
            }


            return WrappedPath;
        }

        /// <summary>
        /// Builds one period of the chosen tooth pattern, Length / ToothCount wide, and has
        /// WrapPathWithLinePattern repeat it along the shape, so ToothCount periods fill one pass.
        /// Teeth lie at negative pattern Y for a positive ToothHeight, and each pattern ends at the
        /// height it starts at so copies join. With bStartWithTooth each period begins and ends in
        /// the middle of a tooth; otherwise in the middle of the gap.
        /// </summary>
        public static SKPath WrapPath_Tooth(SKPath ShapeToWrapAround, int ToothCount, float ToothWidthFactor, float ToothHeight,
                DlGraphicsToothType ToothType, bool bStartWithTooth, float precision = 0.25f,
                DlGraphicsWrapPathFlags WrapPathFlags = DlGraphicsWrapPathFlags.WrapPathDefault)
        {
            // A zero count or a near-zero width factor returns the input path object itself,
            // unwrapped.
            if (ToothCount == 0 || ToothWidthFactor < 0.0001f)
            {
                return ShapeToWrapAround;
            }

            if (ToothWidthFactor > 1.0f)
            {
                ToothWidthFactor = 1.0f;
            }

            SKPath linePattern = new SKPath();

            SKPathMeasure shapeMeasure = new SKPathMeasure(ShapeToWrapAround);

            float linePatternWidth = 0;

            switch (ToothType)
            {
                case DlGraphicsToothType.Straight:
                {
                    // Period width; the X steps below add up to it. Example: Length 100, 10 teeth,
                    // factor 0.6: period 10, tooth 6, post 4, stepped as 3 + 4 + 3 with the tooth
                    // split over the period ends.
                    float actualContourSize = shapeMeasure.Length / ToothCount;
                    float toothWidth = actualContourSize * ToothWidthFactor;
                    float postWidth = actualContourSize - toothWidth;

                    if (bStartWithTooth == true)
                    {
                        linePattern.MoveTo(0, -ToothHeight);
                        linePattern.RLineTo(toothWidth / 2, 0);
                        linePattern.RLineTo(0, ToothHeight);
                        linePattern.RLineTo(postWidth, 0);
                        linePattern.RLineTo(0, -ToothHeight);
                        linePattern.RLineTo(toothWidth / 2, 0);
                    }
                    else
                    {
                        linePattern.MoveTo(0, 0);
                        linePattern.RLineTo(postWidth / 2, 0);
                        linePattern.RLineTo(0, -ToothHeight);
                        linePattern.RLineTo(toothWidth, 0);
                        linePattern.RLineTo(0, ToothHeight);
                        linePattern.RLineTo(postWidth / 2, 0);
                    }


                    linePatternWidth = actualContourSize;

                    break;
                }

                case DlGraphicsToothType.StraightSmallTaper:
                case DlGraphicsToothType.StraightMediumTaper:
                case DlGraphicsToothType.StraightLargeTaper:
                {
                    float actualContourSize = shapeMeasure.Length / ToothCount;
                    // Small, Medium and Large taper give 5, 10 and 20 percent of the period to the
                    // two slanted flanks, each flank taking half of it.
                    float toothBaseReductionFactor = actualContourSize * 0.05f;

                    if (ToothType == DlGraphicsToothType.StraightMediumTaper)
                    {
                        toothBaseReductionFactor = actualContourSize * 0.1f;
                    } else if (ToothType == DlGraphicsToothType.StraightLargeTaper)
                    {
                        toothBaseReductionFactor = actualContourSize * 0.20f;
                    }

                    // The factor applies to what the flanks leave. Example: period 10, medium
                    // taper: reduction 1 and factor 0.6 give tooth 5.4 and post 3.6, stepped as
                    // 2.7 + 0.5 + 3.6 + 0.5 + 2.7 = 10.
                    float toothWidth = (actualContourSize - toothBaseReductionFactor) * ToothWidthFactor;
                    float postWidth = actualContourSize - toothBaseReductionFactor - toothWidth;

                    if (bStartWithTooth == true)
                    {
                        linePattern.MoveTo(0, -ToothHeight);
                        linePattern.RLineTo(toothWidth / 2, 0);
                        linePattern.RLineTo(toothBaseReductionFactor / 2, ToothHeight);
                        linePattern.RLineTo(postWidth, 0);
                        linePattern.RLineTo(toothBaseReductionFactor / 2, -ToothHeight);
                        linePattern.RLineTo(toothWidth / 2, 0);
                    }
                    else
                    {
                        linePattern.MoveTo(0, 0);
                        linePattern.RLineTo(postWidth / 2, 0);
                        linePattern.RLineTo(toothBaseReductionFactor / 2, -ToothHeight);
                        linePattern.RLineTo(toothWidth, 0);
                        linePattern.RLineTo(toothBaseReductionFactor / 2, ToothHeight);
                        linePattern.RLineTo(postWidth / 2, 0);
                    }

                    linePatternWidth = actualContourSize;

                    break;
                }


                case DlGraphicsToothType.SawToothPlain:
                {
                    float actualContourSize = shapeMeasure.Length / ToothCount;
                    float toothWidth = actualContourSize * ToothWidthFactor;
                    float postWidth = actualContourSize - toothWidth;

                    // Each flank is a diagonal over half the tooth width, so two adjacent copies
                    // meet in a point at -ToothHeight with no flat top.
                    if (bStartWithTooth == true)
                    {
                        linePattern.MoveTo(0, -ToothHeight);
                        linePattern.RLineTo(toothWidth / 2, ToothHeight);
                        linePattern.RLineTo(postWidth, 0);
                        linePattern.RLineTo(toothWidth / 2, -ToothHeight);
                    }
                    else
                    {
                        linePattern.MoveTo(0, 0);
                        linePattern.RLineTo(postWidth / 2, 0);
                        linePattern.RLineTo(toothWidth / 2, -ToothHeight);
                        linePattern.RLineTo(toothWidth / 2, ToothHeight);
                        linePattern.RLineTo(postWidth / 2, 0);
                    }

                    linePatternWidth = actualContourSize;

                    break;
                }


                case DlGraphicsToothType.SawToothMTooth:
                {
                    //
                    // Width of tooth as factor of the space the tooth occupies measured
                    // in either direction.
                    // of distance between one tooth valley and the next.
                    //
                    //
                    float actualContourSize = shapeMeasure.Length / ToothCount;
                    float ToothWidth = actualContourSize * ToothWidthFactor;
                    float postWidth = actualContourSize - ToothWidth;

                    // sweepLength, 0.3 of ToothHeight, is the dip between the two tips of the M.
                    float sweepLength = ToothHeight * 0.3f;

                    // The arc direction follows the sign of ToothHeight, so the gullets keep
                    // bending the same way relative to the teeth when the teeth point to the other
                    // side.
                    SKPathDirection direction = SKPathDirection.CounterClockwise;

                    if (ToothHeight < 0)
                    {
                        direction = SKPathDirection.Clockwise;
                    }

                    // Y trace for ToothHeight H: -0.7H, -H, -0.1H, gullet arc across postWidth
                    // back to -0.1H, then -H and -0.7H; two adjacent copies together form one M
                    // with tips at -H.
                    if (bStartWithTooth == true)
                    {
                        linePattern.MoveTo(0, -(ToothHeight - sweepLength));
                        linePattern.RLineTo(ToothWidth / 2, -sweepLength);
                        linePattern.RLineTo(0, ToothHeight * 0.9f);
                        linePattern.RArcTo(new SKPoint(postWidth / 2, ToothHeight * 0.1f), 0, SKPathArcSize.Small, direction, new SKPoint(postWidth, 0));
                        linePattern.RLineTo(0, -(ToothHeight * 0.9f));
                        linePattern.RLineTo(ToothWidth / 2, sweepLength);
                    }
                    else
                    {
                        // Y trace: 0, arc to -0.1H over half the post, -H, -0.7H, -H, -0.1H, arc
                        // back to 0.
                        linePattern.MoveTo(0, 0);
                        linePattern.RArcTo(new SKPoint(postWidth / 2, ToothHeight * 0.1f), 0, SKPathArcSize.Small, direction, new SKPoint(postWidth / 2, -(ToothHeight * 0.1f)));
                        linePattern.RLineTo(0, -(ToothHeight * 0.9f));
                        linePattern.RLineTo(ToothWidth / 2, sweepLength);
                        linePattern.RLineTo(ToothWidth / 2, -sweepLength);
                        linePattern.RLineTo(0, ToothHeight * 0.9f);
                        linePattern.RArcTo(new SKPoint(postWidth / 2, ToothHeight * 0.1f), 0, SKPathArcSize.Small, direction, new SKPoint(postWidth / 2, ToothHeight * 0.1f));
                    }

                    linePatternWidth = actualContourSize;
                    break;
                }



                case DlGraphicsToothType.SawToothLance:
                {
                    float actualContourSize = shapeMeasure.Length / ToothCount;
                    float ToothWidth = actualContourSize * ToothWidthFactor;
                    float postWidth = actualContourSize - ToothWidth;

                    // sweepLength, 0.2 of H, is the slanted top of each flank; the vertical parts
                    // are 0.9H - sweepLength long, reaching -0.8H.
                    float sweepLength = ToothHeight * 0.2f;

                    SKPathDirection direction = SKPathDirection.CounterClockwise;

                    if (ToothHeight < 0)
                    {
                        direction = SKPathDirection.Clockwise;
                    }

                    // Y trace: -H at the tip on the period boundary, -0.8H, -0.1H, gullet arc,
                    // -0.1H, -0.8H, -H.
                    if (bStartWithTooth == true)
                    {
                        linePattern.MoveTo(0, -ToothHeight);
                        linePattern.RLineTo(ToothWidth / 2, sweepLength);
                        linePattern.RLineTo(0, ToothHeight * 0.9f - sweepLength);
                        linePattern.RArcTo(new SKPoint(postWidth / 2, ToothHeight * 0.1f), 0, SKPathArcSize.Small, direction, new SKPoint(postWidth, 0));
                        linePattern.RLineTo(0, -(ToothHeight * 0.9f - sweepLength));
                        linePattern.RLineTo(ToothWidth / 2, -sweepLength);
                    }
                    else
                    {
                        linePattern.MoveTo(0, 0);
                        linePattern.RArcTo(new SKPoint(postWidth / 2, ToothHeight * 0.1f), 0, SKPathArcSize.Small, direction, new SKPoint(postWidth / 2, -(ToothHeight * 0.1f)));
                        linePattern.RLineTo(0, -(ToothHeight * 0.9f - sweepLength));
                        linePattern.RLineTo(ToothWidth / 2, -sweepLength);
                        linePattern.RLineTo(ToothWidth / 2, sweepLength);
                        linePattern.RLineTo(0, ToothHeight * 0.9f - sweepLength);
                        linePattern.RArcTo(new SKPoint(postWidth / 2, ToothHeight * 0.1f), 0, SKPathArcSize.Small, direction, new SKPoint(postWidth / 2, ToothHeight * 0.1f));
                    }

                    linePatternWidth = actualContourSize;
                    break;
                }


                case DlGraphicsToothType.SawToothGreatAmerican:
                {
                    float actualContourSize = shapeMeasure.Length / ToothCount;
                    float ToothWidth = actualContourSize * ToothWidthFactor;
                    float postWidth = actualContourSize - ToothWidth;

                    float sweepLength = ToothHeight * 0.3f;


                    SKPathDirection direction = SKPathDirection.CounterClockwise;

                    if (ToothHeight < 0)
                    {
                        direction = SKPathDirection.Clockwise;
                    }

                    // The tooth width is split into six equal steps; with half a tooth at each end
                    // of the period, two copies give three tips at -H with two dips of sweepLength
                    // between them. Y trace: -H, -0.7H, -H, slant to -0.1H, gullet arc, slant to
                    // -H, -0.7H, -H.
                    if (bStartWithTooth == true)
                    {
                        linePattern.MoveTo(0, -ToothHeight);
                        linePattern.RLineTo(ToothWidth / 6, sweepLength);
                        linePattern.RLineTo(ToothWidth / 6, -sweepLength);
                        linePattern.RLineTo(ToothWidth / 6, ToothHeight * 0.9f);
                        linePattern.RArcTo(new SKPoint(postWidth / 2, ToothHeight * 0.1f), 0, SKPathArcSize.Small, direction, new SKPoint(postWidth, 0));
                        linePattern.RLineTo(ToothWidth / 6, -(ToothHeight * 0.9f));
                        linePattern.RLineTo(ToothWidth / 6, sweepLength);
                        linePattern.RLineTo(ToothWidth / 6, -sweepLength);
                    }
                    else
                    {
                        // Here all six steps fall within one tooth: slant up to -H, then -0.7H,
                        // -H, -0.7H, -H, and slant down to -0.1H, with half gullets at both ends.
                        linePattern.MoveTo(0, 0);
                        linePattern.RArcTo(new SKPoint(postWidth / 2, ToothHeight * 0.1f), 0, SKPathArcSize.Small, direction, new SKPoint(postWidth / 2, -(ToothHeight * 0.1f)));
                        linePattern.RLineTo(ToothWidth / 6, -(ToothHeight * 0.9f));
                        linePattern.RLineTo(ToothWidth / 6, sweepLength);
                        linePattern.RLineTo(ToothWidth / 6, -sweepLength);
                        linePattern.RLineTo(ToothWidth / 6, sweepLength);
                        linePattern.RLineTo(ToothWidth / 6, -sweepLength);
                        linePattern.RLineTo(ToothWidth / 6, ToothHeight * 0.9f);
                        linePattern.RArcTo(new SKPoint(postWidth / 2, ToothHeight * 0.1f), 0, SKPathArcSize.Small, direction, new SKPoint(postWidth / 2, ToothHeight * 0.1f));
                    }

                    linePatternWidth = actualContourSize;
                    break;
                }
            }

            // A ToothType outside the cases leaves the pattern empty and its width 0, so
            // WrapPathWithLinePattern returns an empty path.
            return WrapPathWithLinePattern(ShapeToWrapAround, linePattern, linePatternWidth, precision, WrapPathFlags);
        }
    }
}
