/*
 * Draws the gauge's outer frame, or bezel, as one filled path when the runtime data turns it on.
 * Basic_RenderOuterFrame reads the center point and the inner and outer bezel radii from
 * _GaugeRuntimeData and builds a square bounding box for each radius. It then chooses a shape by
 * DialFrameType: rings, rounded or indented rectangles, a rounded polygon, toothed wheels, or
 * shapes made by other Basic_Frame_* methods of this renderer. Holes come from adding the inner
 * contour in the opposite direction to the outer one. The finished path is rotated by the
 * Frame_Direction gauge option, filled with the OuterFrame theme paint and disposed, all between a
 * canvas Save and Restore.
 */
using System;
using System.Linq;
using SkiaSharp;
using EvraNo.Graphics;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.ComponentModel.Design;

namespace EvraNo.Gauges
{
    public partial class DlGaugeRenderer : DlGraphicsRenderer
    {
        /// <summary>
        /// Only reads _GaugeRuntimeData, so GaugeCenterPoint, both OuterBezel radii,
        /// DialFrameCornerRadius, DialFrameType and OuterFrame_Size must already hold this pass's
        /// values. Nothing is drawn and the canvas is untouched when bDrawOuterFrame is false.
        /// </summary>
        protected internal void Basic_RenderOuterFrame(DlGraphicsPaintInfo paintInfo)
        {
            if (_GaugeRuntimeData.bDrawOuterFrame == true)
            {
                // Paired with the Restore at the end of the block, so any canvas state changed
                // while the frame is painted is undone before other parts of the gauge draw.
                paintInfo.Canvas.Save();
                // Collects every contour of the frame. The Type5555 case swaps in a new path
                // object, so the reference left here after the switch is the one that is rotated,
                // drawn and disposed.
                SKPath FramePath = new SKPath();
                // Both rectangles are squares centered on the gauge center, with half-widths equal
                // to the inner and outer bezel radii.
                SKRect InnerFrameRect = new SKRect();
                SKRect OuterFrameRect = new SKRect();
                // For example, center (150,150) and inner radius 120 give an inner square from 30
                // to 270 on both axes.
                InnerFrameRect.Left = _GaugeRuntimeData.GaugeCenterPoint.X - (_GaugeRuntimeData.OuterBezel_InnerRadius);
                InnerFrameRect.Top = _GaugeRuntimeData.GaugeCenterPoint.Y - (_GaugeRuntimeData.OuterBezel_InnerRadius);
                InnerFrameRect.Right = _GaugeRuntimeData.GaugeCenterPoint.X + (_GaugeRuntimeData.OuterBezel_InnerRadius);
                InnerFrameRect.Bottom = _GaugeRuntimeData.GaugeCenterPoint.Y + (_GaugeRuntimeData.OuterBezel_InnerRadius);
                // With the same center and outer radius 140, the outer square runs from 10 to 290,
                // so the band between the squares is 20 wide.
                OuterFrameRect.Left = _GaugeRuntimeData.GaugeCenterPoint.X - (_GaugeRuntimeData.OuterBezel_OuterRadius);
                OuterFrameRect.Top = _GaugeRuntimeData.GaugeCenterPoint.Y - (_GaugeRuntimeData.OuterBezel_OuterRadius);
                OuterFrameRect.Right = _GaugeRuntimeData.GaugeCenterPoint.X + (_GaugeRuntimeData.OuterBezel_OuterRadius);
                OuterFrameRect.Bottom = _GaugeRuntimeData.GaugeCenterPoint.Y + (_GaugeRuntimeData.OuterBezel_OuterRadius);

                int GaugeFrameRotation;
                // Any frame type not listed below falls through to the default plain ring, because
                // default shares its block with Type1.
                switch (_GaugeRuntimeData.DialFrameType)
                {
                    case DlFrameType.Type1:
                    default:
                        // Under SkiaSharp's default winding fill, a clockwise outer contour and a
                        // counter-clockwise inner contour give winding 0 inside the inner one,
                        // which leaves a hole. Every case below uses this pairing.
                        FramePath.AddCircle(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y, _GaugeRuntimeData.OuterBezel_OuterRadius, SKPathDirection.Clockwise);
                        // Together with the outer circle this gives a plain annulus between
                        // OuterBezel_InnerRadius and OuterBezel_OuterRadius.
                        FramePath.AddCircle(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y, _GaugeRuntimeData.OuterBezel_InnerRadius, SKPathDirection.CounterClockwise);
                        break;
                    case DlFrameType.Type2:
                    case DlFrameType.Type3:
                        // Type2 and Type3 share this rounded outer square. Only the shape of the
                        // hole differs.
                        FramePath.AddRoundRect(OuterFrameRect, _GaugeRuntimeData.DialFrameCornerRadius, _GaugeRuntimeData.DialFrameCornerRadius, SKPathDirection.Clockwise);
                        if (_GaugeRuntimeData.DialFrameType == DlFrameType.Type3)
                        {
                            // Type3 keeps a round hole inside the rounded square.
                            FramePath.AddCircle(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y, _GaugeRuntimeData.OuterBezel_InnerRadius, SKPathDirection.CounterClockwise);
                        }
                        else
                        {
                            // Type2 cuts a rounded-square hole with the same corner radius as the
                            // outside, so the band keeps the same width along its straight sides.
                            FramePath.AddRoundRect(InnerFrameRect, _GaugeRuntimeData.DialFrameCornerRadius, _GaugeRuntimeData.DialFrameCornerRadius, SKPathDirection.CounterClockwise);
                        }
                        break;
                    case DlFrameType.Type4444:
                        // Just the standard knockdown bezel
                        FramePath.AddCircle(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y, _GaugeRuntimeData.OuterBezel_OuterRadius, SKPathDirection.Clockwise);
                        // The inner circle makes the ring's hole. The rivet holes added next also
                        // run counter-clockwise, so where they fall inside the ring band they cut
                        // through it.
                        FramePath.AddCircle(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y, _GaugeRuntimeData.OuterBezel_InnerRadius, SKPathDirection.CounterClockwise);
                        // Add rivet holes....
                        Basic_OuterFrame_AddRivetHoles(FramePath, SKPathDirection.CounterClockwise);
                        break;
                    case DlFrameType.Type5555:
                        // A polygon whose flat sides stay outside the inner bezel...
                        int PolygonSides = 3;
                        // Starting at 0 makes sure the loop body runs at least once.
                        float PolygonInnerRadius = 0f;
                        // Looks for the smallest side count whose apothem, R·cos(180°/n), reaches
                        // the inner radius. For outer 100 and inner 90: n=6 gives 86.6, which is
                        // too short; n=7 gives about 90.1, which passes. The count is incremented
                        // after each test, so the loop leaves PolygonSides at 8.
                        while (PolygonInnerRadius < _GaugeRuntimeData.OuterBezel_InnerRadius)
                        {
                            PolygonInnerRadius = _GaugeRuntimeData.OuterBezel_OuterRadius * (float)Math.Cos(DlGraphicsHelper.ToRadians(180d / PolygonSides));
                            // Bounds the search when no count can pass, for example when the inner
                            // radius is at or above the outer one. The break comes before the
                            // increment, so the count stays at 1001.
                            if (PolygonSides > 1000)
                            {
                                break;
                            }
                            PolygonSides++;
                        }
                        // Adds margin beyond the count found. In the example 8 becomes 10, whose
                        // apothem 100·cos(18°) ≈ 95.1 leaves room for the corner rounding below
                        // without reaching the round hole. The capped case ends at 1003.
                        PolygonSides += 2;
                        for (int PolygonIndex = 0; PolygonIndex < PolygonSides; PolygonIndex++)
                        {
                            // Each vertex is the top point of the outer circle, (center.X,
                            // center.Y − R), turned by 360/n·i degrees about the center. All
                            // vertices therefore lie on the outer bezel radius, and vertex 0 sits
                            // straight above the center.
                            SKPoint PolygonPoint = DlGraphicsHelper.RotatePointAroundCenterPoint(360f / PolygonSides * PolygonIndex, new SKPoint(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y - _GaugeRuntimeData.OuterBezel_OuterRadius), _GaugeRuntimeData.GaugeCenterPoint);
                            if (PolygonIndex == 0)
                            {
                                FramePath.MoveTo(PolygonPoint);
                            }
                            else
                            {
                                FramePath.LineTo(PolygonPoint);
                            }
                        }
                        // Closes the last side back to vertex 0 so the polygon is a single closed
                        // contour before the corners are rounded.
                        FramePath.Close();
                        using (SKPaint CornerPaint = DlGraphics.GetNewSKPaintWithDefaults())
                        {
                            CornerPaint.Style = SKPaintStyle.Fill;
                            // The corner path effect rounds each polygon vertex with half the dial
                            // corner radius. GetFillPath with a Fill-style paint applies that
                            // effect and returns the result as a new path.
                            CornerPaint.PathEffect = SKPathEffect.CreateCorner(_GaugeRuntimeData.DialFrameCornerRadius / 2f);
                            SKPath PolygonPath = FramePath;
                            // FramePath now refers to the rounded copy, and the unrounded polygon
                            // is disposed at once because nothing else refers to it.
                            FramePath = CornerPaint.GetFillPath(PolygonPath);
                            PolygonPath.Dispose();
                        }
                        // The round hole is cut after the corners are rounded, as in the ring types.
                        FramePath.AddCircle(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y, _GaugeRuntimeData.OuterBezel_InnerRadius, SKPathDirection.CounterClockwise);
                        break;
                    case DlFrameType.Type4:
                    case DlFrameType.Type5:
                    case DlFrameType.Type6:
                        // A Rectangle...
                        float RectangleRadius = _GaugeRuntimeData.DialFrameCornerRadius;
                        // The cap is 90% of the distance from the gauge center to the canvas
                        // origin minus the inner radius. For center (100,100) and inner radius 80:
                        // 141.42 − 80 = 61.42, times 0.9 ≈ 55.28, so a corner radius of 70 would
                        // be cut to 55.28.
                        float MaxRectangleRadius = DlGraphicsHelper.DistanceBetweenPoints(_GaugeRuntimeData.GaugeCenterPoint, new SKPoint(0, 0)) - _GaugeRuntimeData.OuterBezel_InnerRadius;
                        MaxRectangleRadius = MaxRectangleRadius * 0.9f;
                        if (RectangleRadius > MaxRectangleRadius)
                        {
                            RectangleRadius = MaxRectangleRadius;
                        }
                        // The outer square has all four corners rounded with the IndentCorners
                        // flag. Type4, Type5 and Type6 share it.
                        FramePath.AddPath(DlGraphicsShapeGenerator.GenerateShape_RoundRect(OuterFrameRect.Left, OuterFrameRect.Top, OuterFrameRect.Width, OuterFrameRect.Height, RectangleRadius, RectangleRadius, SKPathDirection.Clockwise,
                            DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundTopLeftCorner | DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundTopRightCorner | DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundBottomLeftCorner | DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundBottomRightCorner | DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.IndentCorners),
                            SKPathAddMode.Append);
                        // The hole depends on the type: Type6 repeats the indented-corner shape,
                        // Type5 uses plain rounded corners, and Type4 falls to a round hole. Each
                        // inner contour is counter-clockwise so it cuts through.
                        if (_GaugeRuntimeData.DialFrameType == DlFrameType.Type6)
                        {
                            FramePath.AddPath(DlGraphicsShapeGenerator.GenerateShape_RoundRect(InnerFrameRect.Left, InnerFrameRect.Top, InnerFrameRect.Width, InnerFrameRect.Height, RectangleRadius, RectangleRadius, SKPathDirection.CounterClockwise,
                            DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundTopLeftCorner | DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundTopRightCorner | DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundBottomLeftCorner | DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundBottomRightCorner | DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.IndentCorners),
                            SKPathAddMode.Append);
                        }
                        else if (_GaugeRuntimeData.DialFrameType == DlFrameType.Type5)
                        {
                            FramePath.AddPath(DlGraphicsShapeGenerator.GenerateShape_RoundRect(InnerFrameRect.Left, InnerFrameRect.Top, InnerFrameRect.Width, InnerFrameRect.Height, RectangleRadius, RectangleRadius, SKPathDirection.CounterClockwise,
                            DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundAllCorners),
                            SKPathAddMode.Append);
                        }
                        else
                        {
                            FramePath.AddCircle(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y, _GaugeRuntimeData.OuterBezel_InnerRadius, SKPathDirection.CounterClockwise);
                        }
                        break;
                    case DlFrameType.Type7:
                    case DlFrameType.Type8:
                    case DlFrameType.Type9:
                        // Unlike the Type4 to Type6 group, the corner radius here is used without
                        // any cap.
                        float SquareBezelRadius = _GaugeRuntimeData.DialFrameCornerRadius;
                        // Same layout as the previous group, but with IndentSides in place of
                        // IndentCorners. Type9 repeats that shape for the hole, Type8 uses plain
                        // rounded corners and Type7 a circle.
                        FramePath.AddPath(DlGraphicsShapeGenerator.GenerateShape_RoundRect(OuterFrameRect.Left, OuterFrameRect.Top, OuterFrameRect.Width, OuterFrameRect.Height, SquareBezelRadius, SquareBezelRadius, SKPathDirection.Clockwise,
                            DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundTopLeftCorner | DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundTopRightCorner | DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundBottomLeftCorner | DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundBottomRightCorner | DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.IndentSides),
                            SKPathAddMode.Append);
                        if (_GaugeRuntimeData.DialFrameType == DlFrameType.Type9)
                        {
                            FramePath.AddPath(DlGraphicsShapeGenerator.GenerateShape_RoundRect(InnerFrameRect.Left, InnerFrameRect.Top, InnerFrameRect.Width, InnerFrameRect.Height, SquareBezelRadius, SquareBezelRadius, SKPathDirection.CounterClockwise,
                            DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundTopLeftCorner | DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundTopRightCorner | DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundBottomLeftCorner | DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundBottomRightCorner | DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.IndentSides),
                            SKPathAddMode.Append);
                        }
                        else if (_GaugeRuntimeData.DialFrameType == DlFrameType.Type8)
                        {
                            FramePath.AddPath(DlGraphicsShapeGenerator.GenerateShape_RoundRect(InnerFrameRect.Left, InnerFrameRect.Top, InnerFrameRect.Width, InnerFrameRect.Height, SquareBezelRadius, SquareBezelRadius, SKPathDirection.CounterClockwise,
                            DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundAllCorners),
                            SKPathAddMode.Append);
                        }
                        else
                        {
                            FramePath.AddCircle(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y, _GaugeRuntimeData.OuterBezel_InnerRadius, SKPathDirection.CounterClockwise);
                        }
                        break;
                    case DlFrameType.Type10:
                        //---+
                        //   | 
                        //---+
                        FramePath.AddPath(DlGraphicsShapeGenerator.GenerateShape_RoundRect(OuterFrameRect.Left, OuterFrameRect.Top, OuterFrameRect.Width, OuterFrameRect.Height, _GaugeRuntimeData.DialFrameCornerRadius, _GaugeRuntimeData.DialFrameCornerRadius, SKPathDirection.Clockwise,
                            DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundTopCorners),
                            SKPathAddMode.Append);
                        // The hole repeats the outer shape with only its top corners rounded, so
                        // the frame is rounded along its top edge and square at the bottom.
                        FramePath.AddPath(DlGraphicsShapeGenerator.GenerateShape_RoundRect(InnerFrameRect.Left, InnerFrameRect.Top, InnerFrameRect.Width, InnerFrameRect.Height, _GaugeRuntimeData.DialFrameCornerRadius, _GaugeRuntimeData.DialFrameCornerRadius, SKPathDirection.CounterClockwise,
                            DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundTopCorners),
                        SKPathAddMode.Append);
                        break;
                    case DlFrameType.Type14:
                        //---+---
                        //      | 
                        //   |  | 
                        FramePath.AddPath(DlGraphicsShapeGenerator.GenerateShape_RoundRect(OuterFrameRect.Left, OuterFrameRect.Top, OuterFrameRect.Width, OuterFrameRect.Height, _GaugeRuntimeData.DialFrameCornerRadius, _GaugeRuntimeData.DialFrameCornerRadius, SKPathDirection.Clockwise,
                            DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundTopLeftCorner),
                            SKPathAddMode.Append);
                        // Here only the top-left corner is rounded, on both the outer square and
                        // the hole.
                        FramePath.AddPath(DlGraphicsShapeGenerator.GenerateShape_RoundRect(InnerFrameRect.Left, InnerFrameRect.Top, InnerFrameRect.Width, InnerFrameRect.Height, _GaugeRuntimeData.DialFrameCornerRadius, _GaugeRuntimeData.DialFrameCornerRadius, SKPathDirection.CounterClockwise,
                            DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundTopLeftCorner),
                        SKPathAddMode.Append);
                        break;
                    case DlFrameType.Type19:
                        //--+ 
                        //  | 
                        //-+  
                        Basic_Frame_GenerateTopRightWedgePath(FramePath, OuterFrameRect, InnerFrameRect, Basic_Frame_Type.Outer);
                        // The wedge is turned 45° about the center and then scaled by 0.70710677
                        // (1/√2). A turned square would span its diagonal, for example 200·√2 ≈
                        // 282.8, and the scale brings that back to 200. The transforms write into
                        // the same path, and the Frame_Direction rotation below adds to this turn.
                        FramePath.Transform(SKMatrix.MakeRotationDegrees(45, OuterFrameRect.MidX, OuterFrameRect.MidY), FramePath);
                        // Now shrink because this is a 45 degree rotation...
                        FramePath.Transform(SKMatrix.MakeScale(0.70710677f, 0.70710677f, OuterFrameRect.MidX, OuterFrameRect.MidY), FramePath);

                        break;
                    // Uses the same wedge builder as Type19, with no turn or scale.
                    case DlFrameType.Type18:
                        //--+ 
                        //  | 
                        //--+  
                        Basic_Frame_GenerateTopRightWedgePath(FramePath, OuterFrameRect, InnerFrameRect, Basic_Frame_Type.Outer);
                        break;
                    case DlFrameType.Type26:
                        // Type26 and Type30 use the same rounded-wedge builder and differ only in
                        // the final bool argument. This builder is also the only one here that
                        // receives paintInfo.
                        Basic_Frame_GenerateTopRightRoundedWedgePath(paintInfo, FramePath, OuterFrameRect, InnerFrameRect, Basic_Frame_Type.Outer, false);
                        break;
                    case DlFrameType.Type30:
                        Basic_Frame_GenerateTopRightRoundedWedgePath(paintInfo, FramePath, OuterFrameRect, InnerFrameRect, Basic_Frame_Type.Outer, true);
                        break;
                    case DlFrameType.Type34:
                        // The four half-moon types, Type34 to Type46, differ only in the
                        // Basic_HalfMoon_Type value passed.
                        Basic_Frame_GenerateTopHalfMoonPath(FramePath, Basic_Frame_Type.Outer, Basic_HalfMoon_Type.Short);
                        break;
                    case DlFrameType.Type38:
                        Basic_Frame_GenerateTopHalfMoonPath(FramePath, Basic_Frame_Type.Outer, Basic_HalfMoon_Type.Tall);
                        break;
                    case DlFrameType.Type42:
                        Basic_Frame_GenerateTopHalfMoonPath(FramePath, Basic_Frame_Type.Outer, Basic_HalfMoon_Type.Rounded);
                        break;
                    case DlFrameType.Type46:
                        Basic_Frame_GenerateTopHalfMoonPath(FramePath, Basic_Frame_Type.Outer, Basic_HalfMoon_Type.VeryRounded);
                        break;

                    case DlFrameType.Type50:
                        // Each multi-path style appears three times, with the numeric pairs
                        // 55/125, 45/135 and 35/145. Each pair sums to 180.
                        Basic_Frame_GenerateMultiPath(FramePath, Basic_Frame_Type.Outer, Basic_Multi_Type.Style1, 55, 125);
                        break;
                    case DlFrameType.Type51:
                        Basic_Frame_GenerateMultiPath(FramePath, Basic_Frame_Type.Outer, Basic_Multi_Type.Style1, 45, 135);
                        break;
                    case DlFrameType.Type52:
                        Basic_Frame_GenerateMultiPath(FramePath, Basic_Frame_Type.Outer, Basic_Multi_Type.Style1, 35, 145);
                        break;

                    case DlFrameType.Type54:
                        Basic_Frame_GenerateMultiPath(FramePath, Basic_Frame_Type.Outer, Basic_Multi_Type.Style2, 55, 125);
                        break;
                    case DlFrameType.Type55:
                        Basic_Frame_GenerateMultiPath(FramePath, Basic_Frame_Type.Outer, Basic_Multi_Type.Style2, 45, 135);
                        break;
                    case DlFrameType.Type56:
                        Basic_Frame_GenerateMultiPath(FramePath, Basic_Frame_Type.Outer, Basic_Multi_Type.Style2, 35, 145);
                        break;

                    case DlFrameType.Type58:
                        Basic_Frame_GenerateMultiPath(FramePath, Basic_Frame_Type.Outer, Basic_Multi_Type.Style3, 55, 125);
                        break;
                    case DlFrameType.Type59:
                        Basic_Frame_GenerateMultiPath(FramePath, Basic_Frame_Type.Outer, Basic_Multi_Type.Style3, 45, 135);
                        break;
                    case DlFrameType.Type60:
                        Basic_Frame_GenerateMultiPath(FramePath, Basic_Frame_Type.Outer, Basic_Multi_Type.Style3, 35, 145);
                        break;

                    case DlFrameType.Type62:
                        Basic_Frame_GenerateMultiPath(FramePath, Basic_Frame_Type.Outer, Basic_Multi_Type.Style4, 55, 125);
                        break;
                    case DlFrameType.Type63:
                        Basic_Frame_GenerateMultiPath(FramePath, Basic_Frame_Type.Outer, Basic_Multi_Type.Style4, 45, 135);
                        break;
                    case DlFrameType.Type64:
                        Basic_Frame_GenerateMultiPath(FramePath, Basic_Frame_Type.Outer, Basic_Multi_Type.Style4, 35, 145);
                        break;

                    case DlFrameType.Type66:
                        Basic_Frame_GenerateMultiPath(FramePath, Basic_Frame_Type.Outer, Basic_Multi_Type.Style5, 55, 125);
                        break;
                    case DlFrameType.Type67:
                        Basic_Frame_GenerateMultiPath(FramePath, Basic_Frame_Type.Outer, Basic_Multi_Type.Style5, 45, 135);
                        break;
                    case DlFrameType.Type68:
                        Basic_Frame_GenerateMultiPath(FramePath, Basic_Frame_Type.Outer, Basic_Multi_Type.Style5, 35, 145);
                        break;

                    case DlFrameType.Type70:
                        Basic_Frame_GenerateMultiPath(FramePath, Basic_Frame_Type.Outer, Basic_Multi_Type.Style6, 55, 125);
                        break;
                    case DlFrameType.Type71:
                        Basic_Frame_GenerateMultiPath(FramePath, Basic_Frame_Type.Outer, Basic_Multi_Type.Style6, 45, 135);
                        break;
                    case DlFrameType.Type72:
                        Basic_Frame_GenerateMultiPath(FramePath, Basic_Frame_Type.Outer, Basic_Multi_Type.Style6, 35, 145);
                        break;

                    case DlFrameType.Type74:
                        Basic_Frame_GenerateMultiPath(FramePath, Basic_Frame_Type.Outer, Basic_Multi_Type.Style7, 55, 125);
                        break;
                    case DlFrameType.Type75:
                        Basic_Frame_GenerateMultiPath(FramePath, Basic_Frame_Type.Outer, Basic_Multi_Type.Style7, 45, 135);
                        break;
                    case DlFrameType.Type76:
                        Basic_Frame_GenerateMultiPath(FramePath, Basic_Frame_Type.Outer, Basic_Multi_Type.Style7, 35, 145);
                        break;

                    case DlFrameType.Type78:
                        Basic_Frame_GenerateMultiPath(FramePath, Basic_Frame_Type.Outer, Basic_Multi_Type.Style8, 55, 125);
                        break;
                    case DlFrameType.Type79:
                        Basic_Frame_GenerateMultiPath(FramePath, Basic_Frame_Type.Outer, Basic_Multi_Type.Style8, 45, 135);
                        break;
                    case DlFrameType.Type80:
                        Basic_Frame_GenerateMultiPath(FramePath, Basic_Frame_Type.Outer, Basic_Multi_Type.Style8, 35, 145);
                        break;

                    case DlFrameType.Type82:
                        Basic_Frame_GenerateMultiPath(FramePath, Basic_Frame_Type.Outer, Basic_Multi_Type.Style9, 55, 125);
                        break;
                    case DlFrameType.Type83:
                        Basic_Frame_GenerateMultiPath(FramePath, Basic_Frame_Type.Outer, Basic_Multi_Type.Style9, 45, 135);
                        break;
                    case DlFrameType.Type84:
                        Basic_Frame_GenerateMultiPath(FramePath, Basic_Frame_Type.Outer, Basic_Multi_Type.Style9, 35, 145);
                        break;

                    case DlFrameType.Type85:
                    case DlFrameType.Type86:
                    case DlFrameType.Type87:
                    case DlFrameType.Type88:
                    case DlFrameType.Type89:
                    case DlFrameType.Type90:
                        // Round toothed wheels. Type85 to Type88 get 4 teeth and Type89 and Type90
                        // get 11. Type87 and Type88 flip the tooth direction flag, and Type86,
                        // Type88 and Type90 also add teeth to the hole.
                        SKPath WheelOuterPath = new SKPath();
                        SKPath WheelInnerpath = new SKPath();
                        int TeethCount = 4;
                        if (_GaugeRuntimeData.DialFrameType == DlFrameType.Type89 || _GaugeRuntimeData.DialFrameType == DlFrameType.Type90)
                        {
                            TeethCount = 11;
                        }
                        // Add an inverse direction to the Inner Tooth
                        bool direction = true;
                        // Type85, Type86, Type89 and Type90 keep true. The inner teeth always use
                        // the opposite of this value.
                        if (_GaugeRuntimeData.DialFrameType == DlFrameType.Type87 || _GaugeRuntimeData.DialFrameType == DlFrameType.Type88)
                        {
                            direction = false;
                        }
                        WheelOuterPath.AddCircle(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y, _GaugeRuntimeData.OuterBezel_OuterRadius, SKPathDirection.Clockwise);
                        // The clockwise outer circle is replaced by its toothed version, with a
                        // tooth depth argument of −0.4·OuterFrame_Size, for example −8 when
                        // OuterFrame_Size is 20.
                        WheelOuterPath = DlGraphicsShapeGenerator.WrapPath_Tooth(WheelOuterPath, TeethCount, 0.5f, -(_GaugeRuntimeData.OuterFrame_Size * 0.4f), DlGraphicsShapeGenerator.DlGraphicsToothType.StraightMediumTaper, direction, 0.25f, DlGraphicsShapeGenerator.DlGraphicsWrapPathFlags.ClosePath);
                        // The counter-clockwise inner circle makes the hole, whether or not teeth
                        // are added to it.
                        WheelInnerpath.AddCircle(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y, _GaugeRuntimeData.OuterBezel_InnerRadius, SKPathDirection.CounterClockwise);

                        // Add inner teeth...
                        if (_GaugeRuntimeData.DialFrameType == DlFrameType.Type86 || _GaugeRuntimeData.DialFrameType == DlFrameType.Type88 || _GaugeRuntimeData.DialFrameType == DlFrameType.Type90)
                        {
                            // Inner teeth use a smaller depth, −0.25·OuterFrame_Size (−5 for a
                            // size of 20), and the inverted direction flag.
                            WheelInnerpath = DlGraphicsShapeGenerator.WrapPath_Tooth(WheelInnerpath, TeethCount, 0.5f, -(_GaugeRuntimeData.OuterFrame_Size * 0.25f), DlGraphicsShapeGenerator.DlGraphicsToothType.StraightMediumTaper, !direction, 0.25f, DlGraphicsShapeGenerator.DlGraphicsWrapPathFlags.ClosePath);
                        }
                        // Both contours are appended to FramePath rather than drawn separately, so
                        // they are filled as one path and the hole keeps cutting through.
                        FramePath.AddPath(WheelOuterPath, SKPathAddMode.Append);
                        FramePath.AddPath(WheelInnerpath, SKPathAddMode.Append);
                        break;
                    case DlFrameType.Type91:
                    case DlFrameType.Type92:
                    case DlFrameType.Type93:
                    case DlFrameType.Type94:
                        SKPath WheelOuterPath2 = new SKPath();
                        SKPath WheelInnerpath2 = new SKPath();
                        int TeethCount2 = 4;
                        // This group starts with false, the reverse of the round wheels' default.
                        // Type93 and Type94 switch it to true, and Type92 and Type94 add inner
                        // teeth.
                        bool direction2 = false;
                        if (_GaugeRuntimeData.DialFrameType == DlFrameType.Type93 || _GaugeRuntimeData.DialFrameType == DlFrameType.Type94)
                        {
                            direction2 = true;
                        }
                        // The toothed outer shape starts as a clockwise square with all corners
                        // rounded by the dial corner radius.
                        WheelOuterPath2.AddPath(DlGraphicsShapeGenerator.GenerateShape_RoundRect(OuterFrameRect.Left, OuterFrameRect.Top, OuterFrameRect.Width, OuterFrameRect.Height, _GaugeRuntimeData.DialFrameCornerRadius, _GaugeRuntimeData.DialFrameCornerRadius, SKPathDirection.Clockwise,
                            DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundAllCorners),
                            SKPathAddMode.Append);
                        // Same tooth settings as the round outer wheel: 4 teeth and a depth of
                        // −0.4·OuterFrame_Size.
                        WheelOuterPath2 = DlGraphicsShapeGenerator.WrapPath_Tooth(WheelOuterPath2, TeethCount2, 0.5f, -(_GaugeRuntimeData.OuterFrame_Size * 0.4f), DlGraphicsShapeGenerator.DlGraphicsToothType.StraightMediumTaper, direction2, 0.25f, DlGraphicsShapeGenerator.DlGraphicsWrapPathFlags.ClosePath);

                        // The hole is a counter-clockwise rounded square of the inner bounds,
                        // using the same corner radius as the outside.
                        WheelInnerpath2.AddPath(DlGraphicsShapeGenerator.GenerateShape_RoundRect(InnerFrameRect.Left, InnerFrameRect.Top, InnerFrameRect.Width, InnerFrameRect.Height, _GaugeRuntimeData.DialFrameCornerRadius, _GaugeRuntimeData.DialFrameCornerRadius, SKPathDirection.CounterClockwise,
                            DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundAllCorners),
                            SKPathAddMode.Append);
                        // Add inner teeth...
                        if (_GaugeRuntimeData.DialFrameType == DlFrameType.Type92 || _GaugeRuntimeData.DialFrameType == DlFrameType.Type94)
                        {
                            // Teeth added to the hole use depth −0.25·OuterFrame_Size and the
                            // opposite direction flag from the outer teeth.
                            WheelInnerpath2 = DlGraphicsShapeGenerator.WrapPath_Tooth(WheelInnerpath2, TeethCount2, 0.5f, -(_GaugeRuntimeData.OuterFrame_Size * 0.25f), DlGraphicsShapeGenerator.DlGraphicsToothType.StraightMediumTaper, !direction2, 0.25f, DlGraphicsShapeGenerator.DlGraphicsWrapPathFlags.ClosePath);
                        }
                        FramePath.AddPath(WheelOuterPath2, SKPathAddMode.Append);
                        FramePath.AddPath(WheelInnerpath2, SKPathAddMode.Append);
                        break;
                }
                // The option value is an object, and the cast unboxes it, so it must hold a value
                // that unboxes to int. Any other type throws InvalidCastException at this point.
                GaugeFrameRotation = (int)GaugeOptions.GetOptionValueObject(DlGaugeOption.Frame_Direction);
                // Both squares are centered on the gauge center, so this turns every frame shape
                // about that center. Type19's 45° turn is added on top of it.
                FramePath.Transform(SKMatrix.MakeRotationDegrees(GaugeFrameRotation, OuterFrameRect.MidX, OuterFrameRect.MidY));
                // Filling the whole path at once with the OuterFrame theme paint is what lets the
                // opposite-direction inner contours show as holes.
                _GaugeSettings.GetGaugePaint(DlThemePaint.OuterFrame).RenderPaint(paintInfo, FramePath);
                // Frees the final path only; this is the rounded copy in the Type5555 case.
                FramePath.Dispose();

                // Restores the canvas state saved at the top, so a disabled frame and a drawn
                // frame leave the canvas in the same state.
                paintInfo.Canvas.Restore();
            }
        }

    }
}
