/*
 * Maps a path onto a guide path by treating each point's X as distance travelled along the guide
 * and its Y as a sideways offset from it. parametrize_path records one length per verb of the
 * guide, and parametrized_path_t holds the guide together with those lengths. transform_path
 * rebuilds an input path verb by verb, sending every point through point_on_path. point_on_path
 * walks the guide again, subtracting the recorded lengths in step with the verbs until the
 * remaining distance falls inside one segment. It then evaluates that segment and moves along its
 * normal. Every member is private, so only code in this class can reach them.
 */
using System;
using System.Collections.Generic;
using SkiaSharp;

namespace EvraNo.Graphics
{
    public static class DlGraphicsSkiaTwisted
    {
        /// <summary>
        /// One float per verb of a path, in raw iteration order: 0 for a Move, the measured length
        /// for a drawing verb, and the length of the closing line for a Close. point_on_path reads
        /// entry i while on verb i of a fresh iteration, so the list must have been built from the
        /// same path it is paired with.
        /// </summary>
        private class parametrization_t : List<float> { }

        /// <summary>
        /// Adds exactly one entry per verb, so indexes line up with verbs. Lines use the point
        /// distance. Each curve is copied alone into a scratch path and measured with
        /// SKPathMeasure, so its entry is the length of that curve only. For example, M(0,0) L(3,4)
        /// Z gives [0, 5, 5].
        /// </summary>
        private static parametrization_t parametrize_path(SKPath path)
        {
            parametrization_t retp = new parametrization_t();

            using (SKPath segmentPath = new SKPath())
            {
                using (SKPathMeasure meas = new SKPathMeasure())
                {
                    using (SKPath.RawIterator iter = path.CreateRawIterator())
                    {
                        // Four slots fit the most points any verb returns: a cubic gives its start
                        // point plus three more.
                        SKPoint[] pts = new SKPoint[4];
                        SKPathVerb op;

                        // These track the start of the current subpath and the current end point,
                        // which Close needs to measure the line back to the start.
                        SKPoint last_movep = new SKPoint();
                        SKPoint last_point = new SKPoint();

                        while ((op = iter.Next(pts)) != SKPathVerb.Done)
                        {
                            switch (op)
                            {
                                case SKPathVerb.Move:
                                {
                                    // A Move has no extent, but it still gets an entry so later
                                    // entries stay aligned with their verbs.
                                    retp.Add(0);
                                    last_movep = last_point = pts[0];
                                    break;
                                }
                                case SKPathVerb.Line:
                                {
                                    retp.Add(DlGraphicsHelper.DistanceBetweenPoints(pts[0], pts[1]));
                                    last_point = pts[1];
                                    break;
                                }
                                case SKPathVerb.Cubic:
                                {
                                    // The scratch path and measure are reused for every curve, so
                                    // the previous segment must be cleared before the next one is
                                    // built.
                                    segmentPath.Reset();

                                    segmentPath.MoveTo(pts[0]);
                                    segmentPath.CubicTo(pts[1], pts[2], pts[3]);
                                    // forceClosed is false so the measured length does not include
                                    // a line from the curve's end back to pts[0].
                                    meas.SetPath(segmentPath, false);

                                    retp.Add(meas.Length);

                                    last_point = pts[3];
                                    break;
                                }
                                case SKPathVerb.Quad:
                                {
                                    segmentPath.Reset();

                                    segmentPath.MoveTo(pts[0]);
                                    segmentPath.QuadTo(pts[1], pts[2]);
                                    meas.SetPath(segmentPath, false);

                                    retp.Add(meas.Length);

                                    last_point = pts[2];
                                    break;

                                }
                                case SKPathVerb.Conic:
                                {
                                    segmentPath.Reset();

                                    segmentPath.MoveTo(pts[0]);
                                    // The weight comes from the iterator for the verb just
                                    // returned, so it must be read before the next Next call.
                                    segmentPath.ConicTo(pts[1], pts[2], iter.ConicWeight());
                                    meas.SetPath(segmentPath, false);

                                    retp.Add(meas.Length);

                                    last_point = pts[2];
                                    break;

                                }
                                case SKPathVerb.Close:
                                {
                                    // The closing segment is the straight line from the current
                                    // point back to the subpath start.
                                    retp.Add(DlGraphicsHelper.DistanceBetweenPoints(last_point, last_movep));
                                    // Both tracked points go to the origin here; a following Move
                                    // sets them again before any drawing verb uses them.
                                    last_point = new SKPoint(0, 0);
                                    last_movep = last_point;
                                    break;

                                }
                            }
                        }
                    }
                }
            }
            return retp;
        }

        /// <summary>
        /// Pairs a guide path with its lengths. The caller fills both, and parametrization is
        /// expected to equal parametrize_path(path) for the same path object.
        /// </summary>
        private class parametrized_path_t
        {
            public SKPath path = new SKPath();
            public parametrization_t parametrization = new parametrization_t();
        }

        /// <summary>
        /// Produces a new path with the same verb sequence as pathIn, each point replaced by
        /// point_on_path(param, point). Control points are mapped the same way as end points, so
        /// curves are reshaped only through their mapped control points. Lines stay straight
        /// between their mapped ends, even where the guide curves. Conic weights are copied
        /// unchanged. The caller owns and must dispose the returned path.
        /// </summary>
        private static SKPath transform_path(SKPath pathIn, parametrized_path_t param)
        {
            SKPath retp = new SKPath();

            using (SKPath.RawIterator iter = pathIn.CreateRawIterator())
            {
                SKPoint[] pts = new SKPoint[4];
                SKPathVerb op;

                while ((op = iter.Next(pts)) != SKPathVerb.Done)
                {
                    switch (op)
                    {
                        case SKPathVerb.Move:
                        {
                            // Only a Move maps pts[0]; the other verbs skip pts[0] because it
                            // repeats the previous end point, which was already emitted.
                            SKPoint movep = point_on_path(param, pts[0]);
                            retp.MoveTo(movep);

                            SKPoint cur = pts[0];
                            break;
                        }
                        case SKPathVerb.Line:
                        {
                            SKPoint linep = point_on_path(param, pts[1]);
                            retp.LineTo(linep);

                            SKPoint cur = pts[1];
                            break;
                        }
                        case SKPathVerb.Cubic:
                        {
                            SKPoint curve0p = point_on_path(param, pts[1]);
                            SKPoint curve1p = point_on_path(param, pts[2]);
                            SKPoint endp = point_on_path(param, pts[3]);

                            retp.CubicTo(curve0p, curve1p, endp);

                            SKPoint cur = pts[3];
                            break;
                        }
                        case SKPathVerb.Quad:
                        {
                            SKPoint curvep = point_on_path(param, pts[1]);
                            SKPoint endp = point_on_path(param, pts[2]);

                            retp.QuadTo(curvep, endp);

                            SKPoint cur = pts[2];
                            break;
                        }
                        case SKPathVerb.Conic:
                        {
                            SKPoint curvep = point_on_path(param, pts[1]);
                            SKPoint endp = point_on_path(param, pts[2]);

                            retp.ConicTo(curvep, endp, iter.ConicWeight());

                            SKPoint cur = pts[2];
                            break;
                        }
                        case SKPathVerb.Close:
                        {
                            // The closing segment of the output runs straight between the mapped
                            // last point and the mapped subpath start.
                            retp.Close();
                            SKPoint cur = new SKPoint(0, 0);
                            break;
                        }
                    }
                }
            }
            return retp;
        }

        /// <summary>
        /// Treats pointIn.X as distance along the guide and pointIn.Y as an offset along the normal
        /// (-dy, dx) of the segment at that distance. For a guide running toward +X, a positive
        /// offset goes toward +Y. Each call restarts the walk from the beginning of the guide, so
        /// its cost grows with the guide's verb count.
        /// </summary>
        private static SKPoint point_on_path(parametrized_path_t param, SKPoint pointIn)
        {
            // If the distance runs past the end of the guide, the loop stops on Done, no case
            // below matches, and this origin point is returned.
            SKPoint retp = new SKPoint(0, 0);

            parametrization_t parametrization = param.parametrization;
            float normalOffset = pointIn.Y;
            float distance = pointIn.X;

            using (SKPath.RawIterator iter = param.path.CreateRawIterator())
            {
                SKPoint[] pts = new SKPoint[4];
                SKPathVerb pathVerb = iter.Next(pts);

                SKPoint lastMovePoint = new SKPoint();
                SKPoint lastPoint = new SKPoint();

                int lastParam = 0;
                // The loop skips whole segments while the distance exceeds the current entry, and
                // a Move is always consumed, so the remainder never lands on a Move with no
                // extent. With lengths [0, 10, 5] and distance 12, the Move subtracts 0 and the
                // Line subtracts 10. It stops on the third verb with 2 left. A distance exactly
                // equal to a segment's length stops on that segment with fraction 1.
                while ((pathVerb != SKPathVerb.Done) && ((distance > parametrization[lastParam]) || (pathVerb == SKPathVerb.Move)))
                {
                    distance = distance - parametrization[lastParam];

                    switch (pathVerb)
                    {
                        case SKPathVerb.Move:
                        {
                            lastMovePoint = lastPoint = pts[0];
                            break;
                        }
                        case SKPathVerb.Line:
                        {
                            lastPoint = pts[1];
                            break;
                        }
                        case SKPathVerb.Cubic:
                        {
                            lastPoint = pts[3];
                            break;
                        }
                        case SKPathVerb.Quad:
                        case SKPathVerb.Conic:
                        {
                            lastPoint = pts[2];
                            break;
                        }
                    }

                    // Verb and entry index advance together; this keeps parametrization[lastParam]
                    // the length of pathVerb.
                    pathVerb = iter.Next(pts);
                    lastParam = lastParam + 1;
                }

                // Here pathVerb is the segment holding the point, distance is the remainder within
                // it, and lastPoint is its start.
                switch (pathVerb)
                {
                    case SKPathVerb.Close:
                    {
                        // The closing segment runs from the current point back to the subpath
                        // start, so that is what it interpolates between.
                        float fract = distance / parametrization[lastParam];
                        float onPointX = lastPoint.X * (1.0f - fract) + lastMovePoint.X * fract;
                        float onPointY = lastPoint.Y * (1.0f - fract) + lastMovePoint.Y * fract;
                        retp.X = (onPointX);
                        retp.Y = (onPointY);

                        float dx = -(lastPoint.X - lastMovePoint.X);
                        float dy = -(lastPoint.Y - lastMovePoint.Y);

                        // Dividing the segment vector by its length makes a unit direction, and
                        // the offset scales it. The same arithmetic is shown worked for Line
                        // below.
                        fract = normalOffset / parametrization[lastParam];
                        retp.X = (onPointX + (-dy * fract));
                        retp.Y = (onPointY + (dx * fract));

                        break;
                    }
                    case SKPathVerb.Line:
                    {
                        // Line from (0,0) to (10,0), length 10, input (4,2): fract 0.4 puts the
                        // on-point at (4,0). Then dx=10, dy=0, fract becomes 0.2, and the result
                        // is (4, 0+10*0.2) = (4,2).
                        float fract = distance / parametrization[lastParam];
                        float onPointX = lastPoint.X * (1.0f - fract) + pts[1].X * fract;
                        float onPointY = lastPoint.Y * (1.0f - fract) + pts[1].Y * fract;
                        retp.X = (onPointX);
                        retp.Y = (onPointY);

                        float dx = -(lastPoint.X - pts[1].X);
                        float dy = -(lastPoint.Y - pts[1].Y);

                        fract = normalOffset / parametrization[lastParam];
                        retp.X = (onPointX + (-dy * fract));
                        retp.Y = (onPointY + (dx * fract));

                        break;
                    }
                    case SKPathVerb.Cubic:
                    {
                        // The curve parameter t is taken as the fraction of the segment's measured
                        // length. The weights below are the cubic Bernstein terms:
                        // fract__2=(1-t)^3, fract_2=t(1-t)^2, fract2__=t^2(1-t), fract3=t^3.
                        float fract = distance / parametrization[lastParam];
                        float fract2 = fract;
                        float fract_1 = (1.0f - fract);
                        float fract2_ = fract2 * fract2;
                        float fract__ = fract_1 * fract_1;
                        float fract3 = fract2_ * fract2;
                        float fract2__ = fract2_ * fract_1;
                        float fract_2 = fract * fract__;
                        float fract__2 = fract_1 * fract__;
                        // These are the derivatives of the P1 and P2 weights 3t(1-t)^2 and
                        // 3t^2(1-t), each divided by 3.
                        float dxfract = 1.0f - 4.0f * fract + 3.0f * fract2_;
                        float dyfract = 2.0f * fract - 3.0f * fract2_;


                        retp.X = ((lastPoint.X * fract__2) + (3.0f * pts[1].X * fract_2) + (3.0f * pts[2].X * fract2__) + (pts[3].X * fract3));
                        retp.Y = ((lastPoint.Y * fract__2) + (3.0f * pts[1].Y * fract_2) + (3.0f * pts[2].Y * fract2__) + (pts[3].Y * fract3));

                        // Derivative of the cubic at t, used as the tangent direction.
                        float dx = -3.0f * lastPoint.X * fract__ + 3.0f * pts[1].X * dxfract + 3.0f * pts[2].X * dyfract + 3.0f * pts[3].X * fract2_;
                        float dy = -3.0f * lastPoint.Y * fract__ + 3.0f * pts[1].Y * dxfract + 3.0f * pts[2].Y * dyfract + 3.0f * pts[3].Y * fract2_;

                        // The tangent is normalised so the offset is measured in path units,
                        // whatever speed the curve has at t.
                        fract = normalOffset / (float)Math.Sqrt(dx * dx + dy * dy);
                        retp.X = (retp.X + (-dy * fract));
                        retp.Y = (retp.Y + (dx * fract));
                        break;
                    }
                    case SKPathVerb.Quad:
                    case SKPathVerb.Conic:
                    {
                        // The segment is measured alone, as parametrize_path does, and the point
                        // and unit tangent are read at the remaining distance along it.
                        using (SKPath segment = new SKPath())
                        {
                            segment.MoveTo(lastPoint);
                            if (pathVerb == SKPathVerb.Quad)
                                segment.QuadTo(pts[1], pts[2]);
                            else
                                segment.ConicTo(pts[1], pts[2], iter.ConicWeight());

                            using (SKPathMeasure meas = new SKPathMeasure(segment, false))
                            {
                                meas.GetPositionAndTangent(distance, out SKPoint onPoint, out SKPoint tangent);
                                retp.X = (onPoint.X + (-tangent.Y * normalOffset));
                                retp.Y = (onPoint.Y + (tangent.X * normalOffset));
                            }
                        }
                        break;
                    }
                }
            }
            return retp;
        }
    }
}
