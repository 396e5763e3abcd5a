/*
 * Geometry and color helpers for SkiaSharp drawing: angle conversion, polar offsets, rotation,
 * perpendicular offsets, segment and line-circle intersection, and point and color interpolation.
 * Nearly every method depends only on its arguments. The one piece of shared state is
 * DisplayDensity, read through GetDisplayDensity to size strokes. FillPathWithErrorMessage
 * combines the pieces: it clips to a path, fills it white, draws a red diagonal hatch, then uses
 * ScaleTextToFitRect to fit and center the message. Angles are in degrees unless a name says
 * radians, and Skia's y axis points down, so positive angles turn clockwise on screen.
 */
using System;
using System.Collections.Generic;

using System.Linq;


namespace EvraNo.Graphics
{
    public static class DlGraphicsHelper
    {
        /// <summary>
        /// Nothing in this class assigns it, so GetDisplayDensity returns 1 and the error hatch
        /// stroke is 2 units wide.
        /// </summary>
        private static double DisplayDensity = 1.0;

        public static float GetDisplayDensity()
        {
            return (float)DisplayDensity;
        }

        public static double ToRadians(double AngleDegrees)
        {
            return AngleDegrees * Math.PI / 180.0;
        }

        public static double ToDegrees(double Radians)
        {
            return Radians * 180.0 / Math.PI;
        }
        
        /// <summary>
        /// Moves Distance along the direction AngleDegrees from CenterPoint, where 0 points to +X
        /// and 90 to +Y. For example, center (10,10), angle 90 and distance 5 give about (10,15);
        /// cos 90 is not exactly zero in floating point.
        /// </summary>
        public static SkiaSharp.SKPoint GetPointPolar(
                        SkiaSharp.SKPoint CenterPoint,
                        double AngleDegrees,
                        double Distance)
        {
            // Change to -Angle to switch between Normal and Clock
            SkiaSharp.SKPoint PointAtEndOfAngle = new SkiaSharp.SKPoint(
                (float)(Distance * Math.Cos(ToRadians(AngleDegrees))),
                (float)(Distance * Math.Sin(ToRadians(AngleDegrees)))
            );
            // The vector is built relative to the origin first, and the center is added last.
            PointAtEndOfAngle.Offset(CenterPoint);

            return PointAtEndOfAngle;
        }

        /// <summary>
        /// This is the elliptical form, with a separate radius per axis. Center (0,0), radii (4,2)
        /// and angle 0 give (4,0), while angle 90 gives about (0,2).
        /// </summary>
        public static SkiaSharp.SKPoint ConvertPointPolarToCartesian(
            float CenterX, float CenterY,
            float RadiusX, float RadiusY,
            double AngleDegrees)
        {
            double AngleRad = ToRadians(AngleDegrees);
            return new SkiaSharp.SKPoint(
                CenterX + (RadiusX * (float)Math.Cos(AngleRad)), 
                CenterY + (RadiusY * (float)Math.Sin(AngleRad)));
        }

        /// <summary>
        /// Atan2 returns a value in -π..π measured from p1 toward p2. Equal points give 0.
        /// </summary>
        public static float AngleBetweenPointsRadians(SkiaSharp.SKPoint p1, SkiaSharp.SKPoint p2)
        {
            return (float)Math.Atan2(p2.Y - p1.Y, p2.X - p1.X);
        }

        public static float AngleBetweenPointsDegrees(SkiaSharp.SKPoint p1, SkiaSharp.SKPoint p2)
        {
            return (float)ToDegrees(AngleBetweenPointsRadians(p1, p2));
        }

        public static float DistanceBetweenPoints(SkiaSharp.SKPoint p1, SkiaSharp.SKPoint p2)
        {
            // Euclidean length, computed in float before the square root.
            return (float)Math.Sqrt((p2.X - p1.X) * (p2.X - p1.X) + (p2.Y - p1.Y) * (p2.Y - p1.Y));
        }

        /// <summary>
        /// Rotates Point by AngleDegrees about CenterPoint. For example, (2,1) rotated 90 degrees
        /// about (1,1) becomes (1,0) after translation, then (0,1) after rotation, then (1,2) after
        /// translating back.
        /// </summary>
        public static SkiaSharp.SKPoint RotatePointAroundCenterPoint(
            float AngleDegrees,
            SkiaSharp.SKPoint Point, SkiaSharp.SKPoint CenterPoint)
        {
            var NewPoint = new SkiaSharp.SKPoint();
            float AngleRad = AngleDegrees * (float)Math.PI / 180.0f;
            var CosTheta = (float)Math.Cos(AngleRad);
            var SinTheta = (float)Math.Sin(AngleRad);

            float TranslatedX, TranslatedY;
            TranslatedX = Point.X;
            TranslatedY = Point.Y;

            // Translate to 0, 0.
            TranslatedX -= CenterPoint.X;
            TranslatedY -= CenterPoint.Y;

            // This is the standard 2D rotation matrix applied to the translated coordinates.
            NewPoint.X = TranslatedX * CosTheta - TranslatedY * SinTheta;
            NewPoint.Y = TranslatedX * SinTheta + TranslatedY * CosTheta;

            // Translate back.
            NewPoint.X += CenterPoint.X;
            NewPoint.Y += CenterPoint.Y;

            return NewPoint;
        }

        /// <summary>
        /// outa is the point at fraction position from a toward b, where 0 is a, 1 is b, and values
        /// outside that range extrapolate. outb is outa moved offset units at a right angle. For
        /// example, a=(0,0), b=(10,0), position 0.5 and offset 2 give outa=(5,0) and outb about
        /// (5,-2). A negative offset moves outb to the other side.
        /// </summary>
        public static void CalculatePerpendicularOffset(
            SkiaSharp.SKPoint a,  SkiaSharp.SKPoint b, 
            float position, float offset, 
            out SkiaSharp.SKPoint outa, out SkiaSharp.SKPoint outb)
        {
            SkiaSharp.SKPoint l = new SkiaSharp.SKPoint(
                (b.X - a.X) * position + a.X, 
                (b.Y - a.Y) * position + a.Y);

            // 1.5708 approximates π/2. It is added to the angle of the vector from b back to a,
            // and that choice fixes which side a positive offset lands on.
            float perpendicularAngle = (float)Math.Atan2(a.Y - b.Y, a.X - b.X) + 1.5708f;
            SkiaSharp.SKPoint tpa = new SkiaSharp.SKPoint(
                l.X + (float)Math.Cos(perpendicularAngle) * offset,
                l.Y + (float)Math.Sin(perpendicularAngle) * offset
            );

            outa = l;
            outb = tpa;
        }

        public static SkiaSharp.SKPoint GetPerpendicularOffset(SkiaSharp.SKPoint a, SkiaSharp.SKPoint b, float position, float offset)
        {
            SkiaSharp.SKPoint outa, outb;
            CalculatePerpendicularOffset(a, b, position, offset, out outa, out outb);
            // Only the offset point is returned; the point on the line is discarded.
            return outb;
        }

        /// <summary>
        /// Both bounds are inclusive.
        /// </summary>
        private static bool IsBetween(double x0, double x, double x1)
        {
            return x >= x0 && x <= x1;
        }

        /// <summary>
        /// Tests whether segment (x0,y0)-(x1,y1) crosses segment (a0,b0)-(a1,b1). Before the final
        /// flip, xy and ab are fractions measured from each segment's end. For example, (0,0)-(4,0)
        /// against (1,-1)-(1,3) gives denominator 16, xy 0.75 and ab 0.75. After the flip both
        /// become 0.25, measured from the starts.
        /// </summary>
        public static bool FindIntersection(double x0, double y0, double x1, double y1, double a0, double b0, double a1, double b1, out double xy, out double ab)
        {
            xy = -1;
            ab = -1;

            var found = false;
            double denominator = (b0 - b1) * (x0 - x1) - (y0 - y1) * (a0 - a1);

            // A denominator within ±1e-6 means the segments are parallel or collinear, so nothing
            // is computed and both outs stay -1.
            if (!IsBetween(-0.000001, denominator, 0.000001))
            {
                xy = ((a0 * (y1 - b1) + a1 * (b0 - y1) + x1 * (b1 - b0)) / denominator);
                // ab is computed only when xy already lies on the first segment, which is why the
                // ab range test comes after this block.
                found = IsBetween(0, xy, 1);
                if (found)
                {
                    ab = ((y1 * (x0 - a1) + b1 * (x1 - x0) + y0 * (a1 - x1)) / denominator);
                }
            }
            // To avoid a redundant call to IsBetween, the check is performed here
            // rather than in the terms of the 'if' statement.
            if (found && IsBetween(0, ab, 1))
            {
                // These flips turn the fractions into distances from each segment's start, which
                // is the form FindIntersectionPoint interpolates with.
                ab = 1 - ab;
                xy = 1 - xy;
                return true;
            }

            // On false, the outs hold -1 or the unflipped partial values.
            return false;
        }

        public static SkiaSharp.SKPoint FindIntersectionPoint(
            SkiaSharp.SKPoint Line1Start, SkiaSharp.SKPoint Line1End, 
            SkiaSharp.SKPoint Line2Start, SkiaSharp.SKPoint Line2End)
        {
            double XY, AB;
            if (FindIntersection(Line1Start.X, Line1Start.Y, Line1End.X, Line1End.Y, Line2Start.X, Line2Start.Y, Line2End.X, Line2End.Y, out XY, out AB))
            {
                return new SkiaSharp.SKPoint(
                    (float)(Line1Start.X + (Line1End.X - Line1Start.X) * XY),
                    (float)(Line1Start.Y + (Line1End.Y - Line1Start.Y) * XY)
                );

            }
            // Returned when the segments do not cross.
            return SkiaSharp.SKPoint.Empty;
        }

        // Find the intersection point(s) of a line and a circle
        public static List<SkiaSharp.SKPoint> GetLineCircleIntersectionPoints(SkiaSharp.SKPoint A, SkiaSharp.SKPoint B, SkiaSharp.SKPoint C, float R)
        {
            // distance of B from A
            List<SkiaSharp.SKPoint> points = new List<SkiaSharp.SKPoint>();
            // If A equals B, this is 0, so dx and dy become NaN. Both later comparisons are then
            // false, and the list comes back empty.
            var distA = (float)Math.Sqrt((B.X - A.X) * (B.X - A.X) + (B.Y - A.Y) * (B.Y - A.Y));
            float dx = (B.X - A.X) / distA;
            float dy = (B.Y - A.Y) / distA;

            // Use ray-tracing to find the point E which is the point on the line
            // AB which is closest to C
            float t = dx * (C.X - A.X) + dy * (C.Y - A.Y);
            // E is the foot of the perpendicular from C. t is not clamped, so AB is treated as an
            // infinite line rather than a segment.
            float Ex = t * dx + A.X;
            float Ey = t * dy + A.Y;

            // compute the distance from the C to E using Pythagorean Theorum
            float distE = (float)Math.Sqrt((Ex - C.X) * (Ex - C.X) + (Ey - C.Y) * (Ey - C.Y));

            // For example, A(0,0), B(10,0), C(5,0) and R=3 give t=5, E=(5,0), distE=0 and DistF=3,
            // yielding (2,0) then (8,0). Points are added in order along the A-to-B direction.
            if (distE < R)
            {
                // compute distance from Intersection points(s) to C
                // use Pythagorean theorum, the radius of the circle for the long side
                // and distE is one of the other sides
                var DistF = (float)Math.Sqrt((R * R) - (distE * distE));

                // two intersection points
                float px = (t - DistF) * dx + A.X;
                float py = (t - DistF) * dy + A.Y;
                points.Add(new SkiaSharp.SKPoint((float)px, (float)py));

                px = (t + DistF) * dx + A.X;
                py = (t + DistF) * dy + A.Y;
                points.Add(new SkiaSharp.SKPoint((float)px, (float)py));
            }
            else if (distE == R)
            {
                // Line tangent to circle
                points.Add(new SkiaSharp.SKPoint((float)Ex, (float)Ey));
            }

            // The list is empty when the line misses the circle. The single tangent point is added
            // only when distE equals R exactly.
            return points;
        }

        /// <summary>
        /// This is linear interpolation. 0 gives Point1, 1 gives Point2, and other values
        /// extrapolate.
        /// </summary>
        public static SkiaSharp.SKPoint CalculatePointBetweenPoints(SkiaSharp.SKPoint Point1, SkiaSharp.SKPoint Point2, float PercentAcrossPoints)
        {
            return new SkiaSharp.SKPoint
            {
                X = Point1.X + (Point2.X - Point1.X) * PercentAcrossPoints,
                Y = Point1.Y + (Point2.Y - Point1.Y) * PercentAcrossPoints
            };
        }

        /// <summary>
        /// Blends each channel linearly, clamps it to 0..255, and then the byte cast truncates it.
        /// For example, percent 0.5 between red 0 and 255 gives 127.5, which becomes 127. Clamping
        /// keeps percents outside 0..1 valid.
        /// </summary>
        public static SkiaSharp.SKColor FadeColor(double percent, SkiaSharp.SKColor color1, SkiaSharp.SKColor color2)
        {
            var finalRed = ((1.0 - percent) * color1.Red) + (percent * color2.Red);
            if (finalRed > 255) finalRed = 255;
            if (finalRed < 0) finalRed = 0;

            var finalGreen = ((1.0 - percent) * color1.Green) + (percent * color2.Green);
            if (finalGreen > 255) finalGreen = 255;
            if (finalGreen < 0) finalGreen = 0;

            var finalBlue = ((1.0 - percent) * color1.Blue) + (percent * color2.Blue);
            if (finalBlue > 255) finalBlue = 255;
            if (finalBlue < 0) finalBlue = 0;

            var finalAlpha = ((1.0 - percent) * color1.Alpha) + (percent * color2.Alpha);
            if (finalAlpha > 255) finalAlpha = 255;
            if (finalAlpha < 0) finalAlpha = 0;

            return new SkiaSharp.SKColor((byte)finalRed, (byte)finalGreen, (byte)finalBlue, (byte)finalAlpha);
        }

        /// <summary>
        /// This is a three-stop gradient. Percent 0..0.5 is rescaled to 0..1 between low and mid,
        /// and the rest between mid and high. For example, 0.75 becomes 0.5 between mid and high.
        /// </summary>
        public static SkiaSharp.SKColor FadeColor(double percent, SkiaSharp.SKColor lowcolor, SkiaSharp.SKColor midcolor, SkiaSharp.SKColor highcolor)
        {
            if (percent <= 0.5)
            {
                return DlGraphicsHelper.FadeColor((percent / 0.5), lowcolor, midcolor);
            }
            else
            {
                return DlGraphicsHelper.FadeColor(((percent - 0.5) / 0.5), midcolor, highcolor);
            }

        }


        /// <summary>
        /// Returns the text outline scaled uniformly by the smaller of the width and height ratios,
        /// so the aspect ratio is kept, and centered in textRect. The caller owns and disposes the
        /// returned path.
        /// </summary>
        public static SkiaSharp.SKPath ScaleTextToFitRect(string text, SkiaSharp.SKRect textRect)
        {
            using (var paint = DlGraphics.GetNewSKPaintWithDefaults())
            {
                SkiaSharp.SKPath path = paint.GetTextPath(text, 0, 0);

                SkiaSharp.SKRect pathBounds = path.Bounds;
                float scaleFactor = 1;
                float widthDiff = textRect.Width / pathBounds.Width;
                float heightDiff = textRect.Height / pathBounds.Height;
                scaleFactor = widthDiff;
                if (heightDiff < scaleFactor)
                {
                    scaleFactor = heightDiff;
                };

                SkiaSharp.SKMatrix transMatrix = SkiaSharp.SKMatrix.CreateIdentity();

                // PreConcat makes the last-added transform apply first to points. The path is
                // first shifted by -Left,-Top and by half its size, which centers its bounds on
                // the origin. It is then scaled and moved to the center of textRect. For example,
                // a 50×20 path in a 100×20 rect has scale min(2,1)=1.
                transMatrix = transMatrix.PreConcat(SkiaSharp.SKMatrix.CreateTranslation(textRect.Left, textRect.Top));
                transMatrix = transMatrix.PreConcat(SkiaSharp.SKMatrix.CreateTranslation(textRect.Width / 2f, textRect.Height / 2f));
                transMatrix = transMatrix.PreConcat(SkiaSharp.SKMatrix.CreateScale(scaleFactor, scaleFactor));
                transMatrix = transMatrix.PreConcat(SkiaSharp.SKMatrix.CreateTranslation(-pathBounds.Left, -pathBounds.Top));
                transMatrix = transMatrix.PreConcat(SkiaSharp.SKMatrix.CreateTranslation(-pathBounds.Width / 2f, -pathBounds.Height / 2));

                path.Transform(transMatrix);
                return path;
            }
        }

        public static void FillPathWithErrorMessage(DlGraphicsPaintInfo paintInfo, SkiaSharp.SKPath path, string errorMessage)
        {
            // Restoring on exit undoes the clip and any matrix change, so the caller's canvas
            // state is unchanged afterwards.
            using (new SkiaSharp.SKAutoCanvasRestore(paintInfo.Canvas))
            {
                paintInfo.Canvas.ClipPath(path);
                using (var paint = DlGraphics.GetNewSKPaintWithDefaults())
                {
                    paint.Color = SkiaSharp.SKColors.White;

                    paintInfo.Canvas.DrawPaint(paint);

                    using (new SkiaSharp.SKAutoCanvasRestore(paintInfo.Canvas))
                    {
                        // Dropping the caller's matrix puts the hatch in device pixels. The inner
                        // restore brings that matrix back before the text is drawn.
                        paintInfo.Canvas.ResetMatrix();
                        paintInfo.Canvas.RotateDegrees(45);

                        paint.Color = SkiaSharp.SKColors.Red;
                        paint.Style = SkiaSharp.SKPaintStyle.Stroke;
                        paint.StrokeWidth = 2 * (float)GetDisplayDensity();

                        float f = 0;
                        // Lines span -max..max in rotated y and step through x from 0 to 2×max,
                        // spaced three stroke widths apart. For example, a 300×200 area draws
                        // lines at 0, 6, …, 600.
                        while (f <= Math.Max(paintInfo.Width, paintInfo.Height) * 2)
                        {
                            paintInfo.Canvas.DrawLine(f,
                                -Math.Max(paintInfo.Width, paintInfo.Height),
                                f, Math.Max(paintInfo.Width, paintInfo.Height),
                                paint);
                            f += paint.StrokeWidth * 3;
                        }
                    }
                    // The target box is inset 5% on every side of the paint area.
                    var newErrorMessage = ScaleTextToFitRect(
                        errorMessage,
                        SkiaSharp.SKRect.Create(
                            paintInfo.Width * .05f,
                            paintInfo.Height * .05f,
                            paintInfo.Width * .9f,
                            paintInfo.Height * .9f
                            ));

                    paint.Style = SkiaSharp.SKPaintStyle.Fill;
                    paint.Color = SkiaSharp.SKColors.White;
                    var errorBounds = newErrorMessage.Bounds;
                    // The white box extends 5 units past the text on each side so the red text
                    // stands out from the hatch.
                    errorBounds.Inflate(5, 5);
                    paintInfo.Canvas.DrawRect(errorBounds, paint);
                    paint.Color = SkiaSharp.SKColors.Red;
                    paintInfo.Canvas.DrawPath(newErrorMessage, paint);
                    newErrorMessage.Dispose();

                }
            }
        }
        
    }
}
