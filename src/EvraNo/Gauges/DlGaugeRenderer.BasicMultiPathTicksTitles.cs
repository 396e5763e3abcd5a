/*
 * Builds SkiaSharp geometry for a gauge and draws its title and subtitle.
 * Basic_Frame_GenerateMultiPath appends frame or face outlines to a path the caller supplies,
 * picked by frame and style. The tick methods return filled outlines of tick marks, tick baselines
 * and tick labels. Every method reads centre points, radii, flags and tick settings from
 * _GaugeRuntimeData and does not change it. The Large, Medium and Small tick methods only choose
 * their size, type, font and flag settings and pass them to the shared Basic_TickCommon_ methods.
 * The title and subtitle methods lay out their text and paint it straight away with the theme
 * paint.
 */
using EvraNo.Graphics;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvraNo.Gauges
{
    public partial class DlGaugeRenderer : DlGraphicsRenderer
    {
        /// <summary>
        /// Works out chords across the outer bezel, inner bezel and face, builds arc-and-chord
        /// shapes from them, and appends the pair chosen by FrameType and MultiType to InputPath.
        /// The second shape is added with AddPathReverse, so it winds the other way, and where it
        /// lies inside the first it is left unfilled under either fill rule. The result is a band
        /// rather than a solid disc. If any chord misses its circle, the method returns before
        /// touching InputPath. LeftAngleDegrees is used only for the left start point of the outer
        /// band.
        /// </summary>
        protected internal void Basic_Frame_GenerateMultiPath(
            SKPath InputPath,
            Basic_Frame_Type FrameType,
            Basic_Multi_Type MultiType,
            double RightAngleDegrees,
            double LeftAngleDegrees)
        {
            // The arcs below are built around this point, but the full circles use
            // _GaugeRuntimeData.GaugeCenterPoint. The two shapes line up only when these points
            // agree.
            SKPoint gaugeCenterPoint = new(
                _GaugeRuntimeData.GaugeRect.MidX,
                _GaugeRuntimeData.GaugeRect.MidY);

            // Its Y value sets the height of every later chord, because each chord is measured
            // from the point before it.
            SKPoint outerBezelRightStartPoint = DlGraphicsHelper.GetPointPolar(
                gaugeCenterPoint,
                RightAngleDegrees,
                _GaugeRuntimeData.OuterBezel_OuterRadius);

            SKPoint outerBezelLeftStartPoint = DlGraphicsHelper.GetPointPolar(
                gaugeCenterPoint,
                LeftAngleDegrees,
                _GaugeRuntimeData.OuterBezel_OuterRadius);

            // A horizontal line across the whole gauge rectangle, OuterFrame_Size above the right
            // start point (Y grows downward in Skia). It is cut against the outer bezel's inner
            // circle. Index 1 is taken as the right crossing and index 0 as the left, so this
            // relies on the order in which the helper returns its points.
            List<SKPoint> sKPointIntersections = DlGraphicsHelper.GetLineCircleIntersectionPoints(
                new SKPoint(_GaugeRuntimeData.GaugeRect.Left, outerBezelRightStartPoint.Y - _GaugeRuntimeData.OuterFrame_Size),
                new SKPoint(_GaugeRuntimeData.GaugeRect.Right, outerBezelRightStartPoint.Y - _GaugeRuntimeData.OuterFrame_Size),
                gaugeCenterPoint,
                _GaugeRuntimeData.OuterBezel_InnerRadius);

            // With fewer than two crossings the line misses the circle, for example when the start
            // angles sit too close to the top or bottom. There is then no chord to close the
            // shape.
            if (sKPointIntersections.Count < 2)
            {
                return;
            }
            SKPoint outerBezelRightFrameEndPoint = sKPointIntersections.ElementAt(1);
            SKPoint outerBezelLeftFrameEndPoint = sKPointIntersections.ElementAt(0);

            // The Y and the radius both grow by GaugeViewOverlapFactor. This chord therefore sits
            // that much below the outer band's end chord, on a circle that much outside
            // InnerBezel_OuterRadius.
            sKPointIntersections = DlGraphicsHelper.GetLineCircleIntersectionPoints(
                new SKPoint(_GaugeRuntimeData.GaugeRect.Left, outerBezelRightFrameEndPoint.Y + GaugeViewOverlapFactor),
                new SKPoint(_GaugeRuntimeData.GaugeRect.Right, outerBezelRightFrameEndPoint.Y + GaugeViewOverlapFactor),
                gaugeCenterPoint,
                _GaugeRuntimeData.InnerBezel_OuterRadius + GaugeViewOverlapFactor);

            if (sKPointIntersections.Count < 2)
            {
                return;
            }
            SKPoint innerBezelRightStartPoint = sKPointIntersections.ElementAt(1);
            SKPoint innerBezelLeftStartPoint = sKPointIntersections.ElementAt(0);

            // This chord is still measured from the outer band's end chord, not from the inner
            // band's start chord. It lies InnerFrame_Size above that chord, on the inner bezel's
            // inner circle.
            sKPointIntersections = DlGraphicsHelper.GetLineCircleIntersectionPoints(
                new SKPoint(_GaugeRuntimeData.GaugeRect.Left, outerBezelRightFrameEndPoint.Y - _GaugeRuntimeData.InnerFrame_Size),
                new SKPoint(_GaugeRuntimeData.GaugeRect.Right, outerBezelRightFrameEndPoint.Y - _GaugeRuntimeData.InnerFrame_Size),
                gaugeCenterPoint,
                _GaugeRuntimeData.InnerBezel_InnerRadius);

            if (sKPointIntersections.Count < 2)
            {
                return;
            }
            SKPoint innerBezelRightFrameEndPoint = sKPointIntersections.ElementAt(1);
            SKPoint innerBezelLeftFrameEndPoint = sKPointIntersections.ElementAt(0);

            // Points on the lines from the centre toward the inner end chord. The 0.8 pair forms
            // the straight notch used by Style2, Style5 and Style8.
            SKPoint innerFrameRightMultiEndPoint = DlGraphicsHelper.CalculatePointBetweenPoints(
                gaugeCenterPoint,
                innerBezelRightFrameEndPoint,
                0.8f);

            SKPoint innerFrameLeftMultiEndPoint = DlGraphicsHelper.CalculatePointBetweenPoints(
                gaugeCenterPoint,
                innerBezelLeftFrameEndPoint,
                0.8f);

            // The 0.6 pair forms the notch with an arc bottom used by Style3, Style6 and Style9.
            SKPoint face1MultiStartRightPoint = DlGraphicsHelper.CalculatePointBetweenPoints(
                gaugeCenterPoint,
                innerBezelRightFrameEndPoint,
                0.6f);

            SKPoint face1MultiStartLeftPoint = DlGraphicsHelper.CalculatePointBetweenPoints(
                gaugeCenterPoint,
                innerBezelLeftFrameEndPoint,
                0.6f);

            // The face chord sits just below the inner end chord, on the face circle widened by
            // the overlap factor.
            sKPointIntersections = DlGraphicsHelper.GetLineCircleIntersectionPoints(
                new SKPoint(_GaugeRuntimeData.GaugeRect.Left, innerBezelRightFrameEndPoint.Y + GaugeViewOverlapFactor),
                new SKPoint(_GaugeRuntimeData.GaugeRect.Right, innerBezelRightFrameEndPoint.Y + GaugeViewOverlapFactor),
                gaugeCenterPoint,
                _GaugeRuntimeData.FaceRadius + GaugeViewOverlapFactor);

            if (sKPointIntersections.Count < 2)
            {
                return;
            }

            // The two crossings are turned by 1 and -1 around the centre. The point from index 1
            // becomes the arc's end, and the point from index 0 becomes
            // faceRightEndContinuousFrameEndPoint, where the face arc starts.
            SKPoint faceRightStartContinuousFrameEndPoint =
                DlGraphicsHelper.RotatePointAroundCenterPoint(
                    1f,
                    sKPointIntersections.ElementAt(1),
                    gaugeCenterPoint);

            SKPoint faceRightEndContinuousFrameEndPoint =
                DlGraphicsHelper.RotatePointAroundCenterPoint(
                    -1f,
                    sKPointIntersections.ElementAt(0),
                    gaugeCenterPoint);

            // These use the parameters 0.8 and 0.6 less GaugeViewOverlapFactor. The face notch
            // points therefore use slightly smaller parameters than the matching inner-frame
            // points.
            SKPoint faceRightMultiStartPoint = DlGraphicsHelper.CalculatePointBetweenPoints(
                gaugeCenterPoint,
                faceRightStartContinuousFrameEndPoint,
                0.8f - GaugeViewOverlapFactor);

            SKPoint faceRightMultiEndPoint = DlGraphicsHelper.CalculatePointBetweenPoints(
                gaugeCenterPoint,
                faceRightEndContinuousFrameEndPoint,
                0.8f - GaugeViewOverlapFactor);

            SKPoint face3MultiStartRightPoint = DlGraphicsHelper.CalculatePointBetweenPoints(
                gaugeCenterPoint,
                faceRightStartContinuousFrameEndPoint,
                0.6f - GaugeViewOverlapFactor);

            SKPoint face3MultiStartLeftPoint = DlGraphicsHelper.CalculatePointBetweenPoints(
                gaugeCenterPoint,
                faceRightEndContinuousFrameEndPoint,
                0.6f - GaugeViewOverlapFactor);

            // Scratch values that are reused. Before each ArcTo the radius is set again to the
            // distance from the centre to that arc's start point, so the elliptical arc with equal
            // radii runs along the circle through that point.
            float radiusX;
            float radiusY;

            // A full circle used only by the Outer styles 4 to 9.
            SKPath externalBezelPath = new();
            externalBezelPath.AddCircle(
                _GaugeRuntimeData.GaugeCenterPoint.X,
                _GaugeRuntimeData.GaugeCenterPoint.Y,
                _GaugeRuntimeData.OuterBezel_OuterRadius,
                SKPathDirection.Clockwise);

            // The arc starts at the left point and takes the large clockwise way round to the
            // right point. Close then draws the straight chord back. For example, if the points
            // are 120 degrees apart, the Large flag makes the arc sweep the other 240 degrees.
            SKPath outerMultiRingFrame = new();
            radiusX = DlGraphicsHelper.DistanceBetweenPoints(gaugeCenterPoint, outerBezelLeftStartPoint);
            outerMultiRingFrame.MoveTo(outerBezelLeftStartPoint);
            outerMultiRingFrame.ArcTo(new SKPoint(radiusX, radiusX), 0, SKPathArcSize.Large, SKPathDirection.Clockwise, outerBezelRightStartPoint);
            outerMultiRingFrame.Close();

            SKPath internalBezelPath = new();
            internalBezelPath.AddCircle(
                _GaugeRuntimeData.GaugeCenterPoint.X,
                _GaugeRuntimeData.GaugeCenterPoint.Y,
                _GaugeRuntimeData.OuterBezel_InnerRadius,
                SKPathDirection.Clockwise);

            // The matching shape on the outer bezel's inner circle, whose chord is OuterFrame_Size
            // higher up. Reversed inside outerMultiRingFrame, it leaves a band whose thickness
            // varies.
            SKPath outerMultiRingFrameEnd = new();
            radiusY = DlGraphicsHelper.DistanceBetweenPoints(gaugeCenterPoint, outerBezelLeftFrameEndPoint);
            outerMultiRingFrameEnd.MoveTo(outerBezelLeftFrameEndPoint);
            outerMultiRingFrameEnd.ArcTo(new SKPoint(radiusY, radiusY), 0, SKPathArcSize.Large, SKPathDirection.Clockwise, outerBezelRightFrameEndPoint);
            outerMultiRingFrameEnd.Close();

            SKPath innerBezelOutPath = new();
            innerBezelOutPath.AddCircle(
                _GaugeRuntimeData.GaugeCenterPoint.X,
                _GaugeRuntimeData.GaugeCenterPoint.Y,
                _GaugeRuntimeData.InnerBezel_OuterRadius,
                SKPathDirection.Clockwise);

            // Starts on the enlarged inner-bezel crossing from the second chord.
            SKPath innerMultiRingFrame = new();
            radiusX = DlGraphicsHelper.DistanceBetweenPoints(gaugeCenterPoint, innerBezelLeftStartPoint);
            innerMultiRingFrame.MoveTo(innerBezelLeftStartPoint);
            innerMultiRingFrame.ArcTo(new SKPoint(radiusX, radiusX), 0, SKPathArcSize.Large, SKPathDirection.Clockwise, innerBezelRightStartPoint);
            innerMultiRingFrame.Close();

            SKPath innerBezelInPath = new();
            innerBezelInPath.AddCircle(
                _GaugeRuntimeData.GaugeCenterPoint.X,
                _GaugeRuntimeData.GaugeCenterPoint.Y,
                _GaugeRuntimeData.InnerBezel_InnerRadius,
                SKPathDirection.Clockwise);

            SKPath innerMultiRingFrameEnd = new();
            radiusY = DlGraphicsHelper.DistanceBetweenPoints(gaugeCenterPoint, innerBezelLeftFrameEndPoint);
            innerMultiRingFrameEnd.MoveTo(innerBezelLeftFrameEndPoint);
            innerMultiRingFrameEnd.ArcTo(new SKPoint(radiusY, radiusY), 0, SKPathArcSize.Large, SKPathDirection.Clockwise, innerBezelRightFrameEndPoint);
            innerMultiRingFrameEnd.Close();

            // This is the same arc as innerMultiRingFrameEnd. The lines through the two 0.8 points
            // replace the plain chord, and Close joins the left 0.8 point back to the start.
            SKPath innerMulti1RingFrameMultiEnd = new();
            radiusY = DlGraphicsHelper.DistanceBetweenPoints(gaugeCenterPoint, innerBezelLeftFrameEndPoint);
            innerMulti1RingFrameMultiEnd.MoveTo(innerBezelLeftFrameEndPoint);
            innerMulti1RingFrameMultiEnd.ArcTo(new SKPoint(radiusY, radiusY), 0, SKPathArcSize.Large, SKPathDirection.Clockwise, innerBezelRightFrameEndPoint);
            innerMulti1RingFrameMultiEnd.LineTo(innerFrameRightMultiEndPoint);
            innerMulti1RingFrameMultiEnd.LineTo(innerFrameLeftMultiEndPoint);
            innerMulti1RingFrameMultiEnd.Close();

            // After the line to the right 0.6 point, a large counter-clockwise arc on that smaller
            // circle runs to the left 0.6 point. Close then returns to the start, so this notch
            // has an arc bottom instead of a straight one.
            SKPath innerMulti3RingFrameMultiEnd = new();
            radiusY = DlGraphicsHelper.DistanceBetweenPoints(gaugeCenterPoint, innerBezelLeftFrameEndPoint);
            innerMulti3RingFrameMultiEnd.MoveTo(innerBezelLeftFrameEndPoint);
            innerMulti3RingFrameMultiEnd.ArcTo(new SKPoint(radiusY, radiusY), 0, SKPathArcSize.Large, SKPathDirection.Clockwise, innerBezelRightFrameEndPoint);
            innerMulti3RingFrameMultiEnd.LineTo(face1MultiStartRightPoint);
            radiusY = DlGraphicsHelper.DistanceBetweenPoints(gaugeCenterPoint, face1MultiStartLeftPoint);
            innerMulti3RingFrameMultiEnd.ArcTo(new SKPoint(radiusY, radiusY), 0, SKPathArcSize.Large, SKPathDirection.CounterClockwise, face1MultiStartLeftPoint);
            innerMulti3RingFrameMultiEnd.Close();

            // The face disc cut by the face chord. It starts at the point taken from crossing
            // index 0 and runs clockwise to the one taken from index 1.
            SKPath faceAreaPath = new();
            radiusY = DlGraphicsHelper.DistanceBetweenPoints(gaugeCenterPoint, faceRightEndContinuousFrameEndPoint);
            faceAreaPath.MoveTo(faceRightEndContinuousFrameEndPoint);
            faceAreaPath.ArcTo(new SKPoint(radiusY, radiusY), 0, SKPathArcSize.Large, SKPathDirection.Clockwise, faceRightStartContinuousFrameEndPoint);
            faceAreaPath.Close();

            // The face with the straight notch through the two face points at 0.8 less the
            // overlap.
            SKPath faceAreaMulti1PathMultiEnd = new();
            radiusY = DlGraphicsHelper.DistanceBetweenPoints(gaugeCenterPoint, faceRightEndContinuousFrameEndPoint);
            faceAreaMulti1PathMultiEnd.MoveTo(faceRightEndContinuousFrameEndPoint);
            faceAreaMulti1PathMultiEnd.ArcTo(new SKPoint(radiusY, radiusY), 0, SKPathArcSize.Large, SKPathDirection.Clockwise, faceRightStartContinuousFrameEndPoint);
            faceAreaMulti1PathMultiEnd.LineTo(faceRightMultiStartPoint);
            faceAreaMulti1PathMultiEnd.LineTo(faceRightMultiEndPoint);
            faceAreaMulti1PathMultiEnd.Close();

            // The face with the arc-bottomed notch, built the same way as
            // innerMulti3RingFrameMultiEnd but on the face points.
            SKPath faceAreaMulti3PathMultiEnd = new();
            radiusY = DlGraphicsHelper.DistanceBetweenPoints(gaugeCenterPoint, faceRightEndContinuousFrameEndPoint);
            faceAreaMulti3PathMultiEnd.MoveTo(faceRightEndContinuousFrameEndPoint);
            faceAreaMulti3PathMultiEnd.ArcTo(new SKPoint(radiusY, radiusY), 0, SKPathArcSize.Large, SKPathDirection.Clockwise, faceRightStartContinuousFrameEndPoint);
            faceAreaMulti3PathMultiEnd.LineTo(face3MultiStartRightPoint);
            radiusY = DlGraphicsHelper.DistanceBetweenPoints(gaugeCenterPoint, face3MultiStartLeftPoint);
            faceAreaMulti3PathMultiEnd.ArcTo(new SKPoint(radiusY, radiusY), 0, SKPathArcSize.Large, SKPathDirection.CounterClockwise, face3MultiStartLeftPoint);
            faceAreaMulti3PathMultiEnd.Close();

            // A FrameType outside these three cases adds nothing. Within each case, a MultiType
            // not listed falls to default, which gives the plain band or plain face.
            switch (FrameType)
            {
                case Basic_Frame_Type.Outer:
                    switch (MultiType)
                    {
                        case Basic_Multi_Type.Style1:
                        case Basic_Multi_Type.Style2:
                        case Basic_Multi_Type.Style3:
                        default:
                            // The band between the outer arc and its chord, with the smaller arc
                            // shape cut out.
                            InputPath.AddPath(outerMultiRingFrame, SKPathAddMode.Append);
                            InputPath.AddPathReverse(outerMultiRingFrameEnd);
                            break;
                        case Basic_Multi_Type.Style4:
                        case Basic_Multi_Type.Style5:
                        case Basic_Multi_Type.Style6:
                            // A full ring between the outer bezel's outer and inner circles.
                            InputPath.AddPath(externalBezelPath, SKPathAddMode.Append);
                            InputPath.AddPathReverse(internalBezelPath);
                            break;
                        case Basic_Multi_Type.Style7:
                        case Basic_Multi_Type.Style8:
                        case Basic_Multi_Type.Style9:
                            // The full outer circle with only the outer arc-and-chord shape cut
                            // out.
                            InputPath.AddPath(externalBezelPath, SKPathAddMode.Append);
                            InputPath.AddPathReverse(outerMultiRingFrameEnd);
                            break;
                    }
                    break;
                case Basic_Frame_Type.Inner:
                    switch (MultiType)
                    {
                        case Basic_Multi_Type.Style1:
                        case Basic_Multi_Type.Style7:
                        default:
                            InputPath.AddPath(innerMultiRingFrame, SKPathAddMode.Append);
                            InputPath.AddPathReverse(innerMultiRingFrameEnd);
                            break;
                        case Basic_Multi_Type.Style2:
                        case Basic_Multi_Type.Style8:
                            InputPath.AddPath(innerMultiRingFrame, SKPathAddMode.Append);
                            InputPath.AddPathReverse(innerMulti1RingFrameMultiEnd);
                            break;
                        case Basic_Multi_Type.Style3:
                        case Basic_Multi_Type.Style9:
                            InputPath.AddPath(innerMultiRingFrame, SKPathAddMode.Append);
                            InputPath.AddPathReverse(innerMulti3RingFrameMultiEnd);
                            break;
                        case Basic_Multi_Type.Style4:
                            // Styles 4 to 6 cut their inner shape out of the full inner-bezel
                            // circle instead of the arc-and-chord shape.
                            InputPath.AddPath(innerBezelOutPath, SKPathAddMode.Append);
                            InputPath.AddPathReverse(innerMultiRingFrameEnd);
                            break;
                        case Basic_Multi_Type.Style5:
                            InputPath.AddPath(innerBezelOutPath, SKPathAddMode.Append);
                            InputPath.AddPathReverse(innerMulti1RingFrameMultiEnd);
                            break;
                        case Basic_Multi_Type.Style6:
                            InputPath.AddPath(innerBezelOutPath, SKPathAddMode.Append);
                            InputPath.AddPathReverse(innerMulti3RingFrameMultiEnd);
                            break;
                    }
                    break;
                case Basic_Frame_Type.Face:
                    switch (MultiType)
                    {
                        case Basic_Multi_Type.Style1:
                        case Basic_Multi_Type.Style4:
                        case Basic_Multi_Type.Style7:
                        default:
                            // The face is appended on its own, with no reversed shape, so it fills
                            // solid.
                            InputPath.AddPath(faceAreaPath, SKPathAddMode.Append);
                            break;
                        case Basic_Multi_Type.Style2:
                        case Basic_Multi_Type.Style5:
                        case Basic_Multi_Type.Style8:
                            InputPath.AddPath(faceAreaMulti1PathMultiEnd, SKPathAddMode.Append);
                            break;
                        case Basic_Multi_Type.Style3:
                        case Basic_Multi_Type.Style6:
                        case Basic_Multi_Type.Style9:
                            InputPath.AddPath(faceAreaMulti3PathMultiEnd, SKPathAddMode.Append);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the filled outline of one tick, running from tickMarkItem.StartPoint to
        /// EndPoint. The default case and Type1 and Type4 to Type10 stroke the line at width
        /// TickSize with square caps, which reach half the width past each end. That stroke is then
        /// turned into a fill path. Type2 and Type3 build a four-point outline directly from
        /// offsets across the line at its start (0) and end (1).
        /// </summary>
        protected internal SKPath Basic_TickCommon_GetSingleTickPath(
            DlGraphicsPaintInfo paintInfo,
            DlTickMarkItemData tickMarkItem,
            float TickSize,
            DlTickMarkType TickType)
        {
            SKPath tickPath = new();

            switch (TickType)
            {
                case DlTickMarkType.Default:
                default:
                    tickPath.MoveTo(tickMarkItem.StartPoint);
                    tickPath.LineTo(tickMarkItem.EndPoint);
                    using (SKPaint sKPaint = DlGraphics.GetNewSKPaintWithDefaults())
                    {
                        sKPaint.Style = SKPaintStyle.Stroke;
                        sKPaint.StrokeCap = SKStrokeCap.Square;
                        sKPaint.StrokeJoin = SKStrokeJoin.Miter;
                        sKPaint.StrokeMiter = 4.0f;
                        sKPaint.StrokeWidth = TickSize;
                        // The stroke's outline replaces the line, so the caller gets a shape to
                        // fill rather than to stroke.
                        sKPaint.GetFillPath(tickPath, tickPath);
                    }
                    break;

                case DlTickMarkType.Type1:
                case DlTickMarkType.Type4:
                case DlTickMarkType.Type5:
                case DlTickMarkType.Type6:
                case DlTickMarkType.Type7:
                case DlTickMarkType.Type8:
                case DlTickMarkType.Type9:
                case DlTickMarkType.Type10:
                    tickPath.MoveTo(tickMarkItem.StartPoint);
                    tickPath.LineTo(tickMarkItem.EndPoint);
                    using (SKPaint sKPaint = DlGraphics.GetNewSKPaintWithDefaults())
                    {
                        sKPaint.Style = SKPaintStyle.Stroke;
                        sKPaint.StrokeCap = SKStrokeCap.Square;
                        sKPaint.StrokeJoin = SKStrokeJoin.Miter;
                        sKPaint.StrokeMiter = 4.0f;
                        sKPaint.StrokeWidth = TickSize;
                        sKPaint.GetFillPath(tickPath, tickPath);
                    }
                    break;

                case DlTickMarkType.Type2:
                    // Type2 tapers from a full width of 1.5 × TickSize at the start to 0.5 ×
                    // TickSize at the end. For example, TickSize 4 gives half-widths of 3 and 1,
                    // so the tick is 6 wide at the start and 2 wide at the end.
                    float TickSizeWidthHalfLarge = TickSize * 1.5f / 2f;
                    float TickSizeWidthHalfSmall = TickSize * .5f / 2f;

                    SKPoint TickStartPointLeft = DlGraphicsHelper.GetPerpendicularOffset(
                        tickMarkItem.StartPoint,
                        tickMarkItem.EndPoint,
                        0f,
                        -TickSizeWidthHalfLarge);

                    SKPoint TickStartPointRight = DlGraphicsHelper.GetPerpendicularOffset(
                        tickMarkItem.StartPoint,
                        tickMarkItem.EndPoint,
                        0f,
                        TickSizeWidthHalfLarge);

                    SKPoint TickEndPointRight = DlGraphicsHelper.GetPerpendicularOffset(
                        tickMarkItem.StartPoint,
                        tickMarkItem.EndPoint,
                        1f,
                        TickSizeWidthHalfSmall);

                    SKPoint TickEndPointLeft = DlGraphicsHelper.GetPerpendicularOffset(
                        tickMarkItem.StartPoint,
                        tickMarkItem.EndPoint,
                        1f,
                        -TickSizeWidthHalfSmall);

                    tickPath.MoveTo(TickStartPointLeft);
                    tickPath.LineTo(TickStartPointRight);
                    tickPath.LineTo(TickEndPointRight);
                    tickPath.LineTo(TickEndPointLeft);
                    tickPath.Close();

                    break;

                case DlTickMarkType.Type3:
                    float TickStartWidthHalf = TickSize * 1.5f / 2f;
                    // With an end half-width of zero, both end points are the same point, so the
                    // four-point outline is a triangle that comes to a point at EndPoint.
                    float TickEndHalfWidth = 0f;

                    SKPoint StartPointLeft = DlGraphicsHelper.GetPerpendicularOffset(
                        tickMarkItem.StartPoint,
                        tickMarkItem.EndPoint,
                        0f,
                        -TickStartWidthHalf);

                    SKPoint StartPointRight = DlGraphicsHelper.GetPerpendicularOffset(
                        tickMarkItem.StartPoint,
                        tickMarkItem.EndPoint,
                        0f,
                        TickStartWidthHalf);

                    SKPoint EndPointRight = DlGraphicsHelper.GetPerpendicularOffset(
                        tickMarkItem.StartPoint,
                        tickMarkItem.EndPoint,
                        1f,
                        TickEndHalfWidth);

                    SKPoint EndPointLeft = DlGraphicsHelper.GetPerpendicularOffset(
                        tickMarkItem.StartPoint,
                        tickMarkItem.EndPoint,
                        1f,
                        -TickEndHalfWidth);

                    tickPath.MoveTo(StartPointLeft);
                    tickPath.LineTo(StartPointRight);
                    tickPath.LineTo(EndPointRight);
                    tickPath.LineTo(EndPointLeft);
                    tickPath.Close();

                    break;
            }

            return tickPath;
        }

        /// <summary>
        /// Strokes an arc of radius TickRadius around DialCenterPoint at width TickWidth and
        /// returns the outline as a fill path. Skia measures angles in degrees clockwise from the
        /// positive X axis. The arc starts at TickStartAngleDegrees and sweeps TickSweepDegrees.
        /// </summary>
        protected internal SKPath Basic_TickCommon_GetTickBaselinePath(
            DlGraphicsPaintInfo paintInfo,
            DlTickMarkBaselineData tickMarkBaseline,
            float TickRadius,
            float TickWidth,
            float TickStartAngleDegrees,
            float TickSweepDegrees)
        {
            SKPath tickPath = new();

            SKPoint centerPoint = _GaugeRuntimeData.DialCenterPoint;

            // The path is empty, so its first arc point starts the contour even though forceMoveTo
            // is false.
            tickPath.ArcTo(
                new SKRect(centerPoint.X - TickRadius, centerPoint.Y - TickRadius, centerPoint.X + TickRadius, centerPoint.Y + TickRadius),
                TickStartAngleDegrees,
                TickSweepDegrees,
                false);

            using (SKPaint sKPaint = DlGraphics.GetNewSKPaintWithDefaults())
            {
                sKPaint.Style = SKPaintStyle.Stroke;
                sKPaint.StrokeCap = SKStrokeCap.Square;
                sKPaint.StrokeJoin = SKStrokeJoin.Miter;
                sKPaint.StrokeMiter = 4.0f;
                sKPaint.StrokeWidth = TickWidth;
                // Square caps add half of TickWidth along the tangent at both ends of the arc.
                tickPath = sKPaint.GetFillPath(tickPath);
            }

            return tickPath;
        }

        /// <summary>
        /// Turns a label's text into outlines at LabelPoint, and also at LabelPointOtherSide when
        /// the position is BothSides. Text paths put their baseline at the given Y. Moving each
        /// outline left by half its tight width and down by half its height brings its box near the
        /// label point. The outline is then turned by TickAngleDegrees − 270 around its own centre.
        /// A tick at 270 degrees, pointing up in Skia, keeps its text upright, and one at 360
        /// degrees turns it 90 degrees.
        /// </summary>
        protected internal SKPath Basic_TickCommon_GetTickLabelPath(
            DlGraphicsPaintInfo paintInfo,
            DlTickLabelItemData tickLabelItem,
            DlGraphicsFontInfo tickFontInfo,
            DlTickMarkPosition labelPosition)
        {
            SKPath tickPath = new();

            using (SKPaint sKPaint = DlGraphics.GetNewSKPaintWithDefaults())
            {
                tickFontInfo.ApplyFontSettings(sKPaint);
                SKPath pathTickTemp = sKPaint.GetTextPath(
                    tickLabelItem.LabelStringValue,
                    tickLabelItem.LabelPoint.X,
                    tickLabelItem.LabelPoint.Y);
                pathTickTemp.Transform(SKMatrix.CreateTranslation(-(pathTickTemp.TightBounds.Width / 2f), pathTickTemp.TightBounds.Height / 2f));
                // The pivot is read after the translation, so the text turns about its moved
                // centre.
                pathTickTemp.Transform(SKMatrix.CreateRotationDegrees(tickLabelItem.TickAngleDegrees - 270f, pathTickTemp.TightBounds.MidX, pathTickTemp.TightBounds.MidY));
                tickPath.AddPath(pathTickTemp, SKPathAddMode.Append);

                if (labelPosition == DlTickMarkPosition.BothSides)
                {
                    pathTickTemp = sKPaint.GetTextPath(
                        tickLabelItem.LabelStringValue,
                        tickLabelItem.LabelPointOtherSide.X,
                        tickLabelItem.LabelPointOtherSide.Y);
                    pathTickTemp.Transform(SKMatrix.CreateTranslation(-(pathTickTemp.TightBounds.Width / 2f), pathTickTemp.TightBounds.Height / 2f));
                    pathTickTemp.Transform(SKMatrix.CreateRotationDegrees(tickLabelItem.TickAngleDegrees - 270f, pathTickTemp.TightBounds.MidX, pathTickTemp.TightBounds.MidY));
                    tickPath.AddPath(pathTickTemp, SKPathAddMode.Append);
                }
            }

            return tickPath;
        }

        /// <summary>
        /// Large ticks use the large width and tick type.
        /// </summary>
        protected internal SKPath Basic_LargeTick_GetSingleTickPath(
            DlGraphicsPaintInfo paintInfo,
            DlTickMarkItemData tickMarkItem)
        {
            return Basic_TickCommon_GetSingleTickPath(
                paintInfo,
                tickMarkItem,
                _GaugeRuntimeData.TickSettings.LargeTickWidth,
                _GaugeRuntimeData.TickSettings.LargeTickType
                );
        }

        /// <summary>
        /// Gives an empty path when the large baseline is turned off. Otherwise the arc spans the
        /// whole dial, from DialStartAngleDegrees through DialSweepDegrees.
        /// </summary>
        protected internal SKPath Basic_LargeTick_GetTickBaselinePath(
            DlGraphicsPaintInfo paintInfo,
            DlTickMarkBaselineData tickMarkBaseline)
        {
            SKPath TickPath = new();
            if (_GaugeRuntimeData.TickSettings.bDrawLargeTickBaseline)
            {
                TickPath = Basic_TickCommon_GetTickBaselinePath(
                    paintInfo,
                    tickMarkBaseline,
                    _GaugeRuntimeData.TickSettings.LargeTickRadius,
                    _GaugeRuntimeData.TickSettings.LargeTickWidth,
                    _GaugeRuntimeData.DialStartAngleDegrees,
                    _GaugeRuntimeData.DialSweepDegrees
                    );
            }
            return TickPath;
        }

        /// <summary>
        /// Gives an empty path when large labels are turned off.
        /// </summary>
        protected internal SKPath Basic_LargeTick_GetTickLabelPath(
            DlGraphicsPaintInfo paintInfo,
            DlTickLabelItemData tickLabelItem)
        {
            SKPath labelPath = new();
            if (_GaugeRuntimeData.TickSettings.bDrawLargeTickLabels)
            {
                labelPath = Basic_TickCommon_GetTickLabelPath(
                    paintInfo,
                    tickLabelItem,
                    _GaugeRuntimeData.TickSettings.LargeTickFontInfo,
                    _GaugeRuntimeData.TickSettings.LargeTickLabelPosition
                    );
            }
            return labelPath;
        }

        protected internal SKPath Basic_MediumTick_GetSingleTickPath(
            DlGraphicsPaintInfo paintInfo,
            DlTickMarkItemData tickMarkItem)
        {
            return Basic_TickCommon_GetSingleTickPath(
                paintInfo,
                tickMarkItem,
                _GaugeRuntimeData.TickSettings.MediumTickWidth,
                _GaugeRuntimeData.TickSettings.MediumTickType
                );
        }

        /// <summary>
        /// Draws only when the flag is set and the set has more than three ticks. The arc runs from
        /// the second label's angle to the second-to-last label's angle, so the first and last
        /// labels are left out. For example, labels at 135, 180, …, 405 in 45-degree steps start
        /// the arc at 180 with a sweep of 360 − 180 = 180.
        /// </summary>
        protected internal SKPath Basic_MediumTick_GetTickBaselinePath(
            DlGraphicsPaintInfo paintInfo,
            DlTickMarkBaselineData tickMarkBaseline)
        {
            SKPath TickPath = new();
            if (_GaugeRuntimeData.TickSettings.bDrawMediumTickBaseline && tickMarkBaseline.tickMarkDataSet.TickList.Count > 3)
            {
                TickPath = Basic_TickCommon_GetTickBaselinePath(
                paintInfo,
                tickMarkBaseline,
                _GaugeRuntimeData.TickSettings.MediumTickRadius,
                _GaugeRuntimeData.TickSettings.MediumTickWidth,
                tickMarkBaseline.tickMarkDataSet.LabelList[1].TickAngleDegrees,
                tickMarkBaseline.tickMarkDataSet.LabelList[tickMarkBaseline.tickMarkDataSet.LabelList.Count - 2].TickAngleDegrees - tickMarkBaseline.tickMarkDataSet.LabelList[1].TickAngleDegrees
                );
            }
            return TickPath;
        }

        /// <summary>
        /// Gives an empty path when medium labels are turned off.
        /// </summary>
        protected internal SKPath Basic_MediumTick_GetTickLabelPath(
            DlGraphicsPaintInfo paintInfo,
            DlTickLabelItemData tickLabelItem)
        {
            SKPath labelPath = new();
            if (_GaugeRuntimeData.TickSettings.bDrawMediumTickLabels)
            {
                labelPath = Basic_TickCommon_GetTickLabelPath(
                    paintInfo,
                    tickLabelItem,
                    _GaugeRuntimeData.TickSettings.MediumTickFontInfo,
                    _GaugeRuntimeData.TickSettings.MediumTickLabelPosition
                    );
            }
            return labelPath;
        }

        /// <summary>
        /// Small ticks use the small width and tick type.
        /// </summary>
        protected internal SKPath Basic_SmallTick_GetSingleTickPath(
            DlGraphicsPaintInfo paintInfo,
            DlTickMarkItemData tickMarkItem)
        {
            return Basic_TickCommon_GetSingleTickPath(
                paintInfo,
                tickMarkItem,
                _GaugeRuntimeData.TickSettings.SmallTickWidth,
                _GaugeRuntimeData.TickSettings.SmallTickType
                );
        }

        /// <summary>
        /// Uses the same trimmed span from the second to the second-to-last label as the medium
        /// baseline, but with the small radius and width.
        /// </summary>
        protected internal SKPath Basic_SmallTick_GetTickBaselinePath(
            DlGraphicsPaintInfo paintInfo,
            DlTickMarkBaselineData tickMarkBaseline)
        {
            SKPath TickPath = new();
            if (_GaugeRuntimeData.TickSettings.bDrawSmallTickBaseline && tickMarkBaseline.tickMarkDataSet.TickList.Count > 3)
            {
                TickPath = Basic_TickCommon_GetTickBaselinePath(
                paintInfo,
                tickMarkBaseline,
                _GaugeRuntimeData.TickSettings.SmallTickRadius,
                _GaugeRuntimeData.TickSettings.SmallTickWidth,
                tickMarkBaseline.tickMarkDataSet.LabelList[1].TickAngleDegrees,
                tickMarkBaseline.tickMarkDataSet.LabelList[tickMarkBaseline.tickMarkDataSet.LabelList.Count - 2].TickAngleDegrees - tickMarkBaseline.tickMarkDataSet.LabelList[1].TickAngleDegrees
                );
            }
            return TickPath;
        }

        /// <summary>
        /// Gives an empty path when small labels are turned off.
        /// </summary>
        protected internal SKPath Basic_SmallTick_GetTickLabelPath(
            DlGraphicsPaintInfo paintInfo,
            DlTickLabelItemData tickLabelItem)
        {
            SKPath labelPath = new();
            if (_GaugeRuntimeData.TickSettings.bDrawSmallTickLabels)
            {
                labelPath = Basic_TickCommon_GetTickLabelPath(
                    paintInfo,
                    tickLabelItem,
                    _GaugeRuntimeData.TickSettings.SmallTickFontInfo,
                    _GaugeRuntimeData.TickSettings.SmallTickLabelPosition
                    );
            }
            return labelPath;
        }

        /// <summary>
        /// Does nothing unless bDrawTitle is set. The title font is applied to a temporary paint
        /// only so DlTextLayout can measure and outline the text at TitlePosition with
        /// TitleTextOptions. That paint is disposed before drawing, and the outline is filled with
        /// the theme's Title paint.
        /// </summary>
        protected internal void Basic_RenderTitleText(
            DlGraphicsPaintInfo paintInfo,
            string TitleText)
        {
            if (_GaugeRuntimeData.bDrawTitle)
            {
                SKPath textPath = new();

                using (SKPaint sKPaint = DlGraphics.GetNewSKPaintWithDefaults())
                {
                    _GaugeRuntimeData.TitleTextFontInfo.ApplyFontSettings(sKPaint);
                    textPath = DlTextLayout.GetTextPath(
                        TitleText,
                        _GaugeRuntimeData.TitleTextOptions,
                        sKPaint,
                        _GaugeRuntimeData.TitlePosition.X,
                        _GaugeRuntimeData.TitlePosition.Y
                        );
                }

                _GaugeSettings.GetGaugePaint(DlThemePaint.Title).RenderPaint(paintInfo, textPath);
            }
        }

        /// <summary>
        /// Works the same way as the title, using the subtitle flag, font, options, position and
        /// the theme's Subtitle paint.
        /// </summary>
        protected internal void Basic_RenderSubtitleText(
            DlGraphicsPaintInfo paintInfo,
            string SubtitleText)
        {
            if (_GaugeRuntimeData.bDrawSubtitle)
            {
                SKPath textPath = new();


                using (SKPaint sKPaint = DlGraphics.GetNewSKPaintWithDefaults())
                {
                    _GaugeRuntimeData.SubtitleTextFontInfo.ApplyFontSettings(sKPaint);
                    textPath = DlTextLayout.GetTextPath(
                        SubtitleText,
                        _GaugeRuntimeData.SubtitleTextOptions,
                        sKPaint,
                        _GaugeRuntimeData.SubtitlePosition.X,
                        _GaugeRuntimeData.SubtitlePosition.Y
                        );
                }

                _GaugeSettings.GetGaugePaint(DlThemePaint.Subtitle).RenderPaint(paintInfo, textPath);
            }
        }
    }
}
