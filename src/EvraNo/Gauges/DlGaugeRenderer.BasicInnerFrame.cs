/*
 * Builds and paints the inner frame of a gauge as one SKPath, using the centre point, inner bezel
 * radii, corner radius and frame type held in _GaugeRuntimeData. The single method first derives
 * two squares around the centre from the inner bezel's outer and inner radii. The dial frame type
 * then picks an outline: a ring, a rounded rectangle, a wedge, a half moon, a multi path or a
 * toothed band. Each outline is either added directly or built by shared Basic_Frame_* helpers,
 * which are always given the Inner variant. The finished path is rotated by the Frame_Direction
 * option about the gauge centre and filled with the InnerFrame theme paint, with the canvas state
 * saved and restored around the drawing.
 */
#region PREAMBLE

using System;
using System.Linq;
using SkiaSharp;
using EvraNo.Graphics;

#endregion

namespace EvraNo.Gauges
    {
    public partial class DlGaugeRenderer : DlGraphicsRenderer
        {
        #region RESOURCE PROPERTIES



        #endregion

        #region 3RD-LEVEL INTERFACE


        #endregion

        #region 2ND-LEVEL INTERFACE


        #endregion

        #region 1ST-LEVEL INTERFACE


        /// <summary>
        /// Render INNER FRAME
        /// </summary>
        /// <param name="paintInfo"></param>
        protected internal void Basic_RenderInnerFrame(DlGraphicsPaintInfo paintInfo)
            {
            // This flag gates the whole method. When it is false, no path is built and the canvas
            // is neither saved nor restored, so Save and Restore stay paired in both cases.
            if (_GaugeRuntimeData.bDrawInnerFrame)
                {
                // Pairs with the Restore at the end. Every branch of the switch falls through to
                // it, so any canvas state changed while painting is rolled back before the method
                // returns.
                paintInfo.Canvas.Save();

                // One path collects every contour of the frame. Outer outlines are wound clockwise
                // and inner ones counter-clockwise, so under SkiaSharp's default winding fill the
                // area inside the inner outline ends up with a winding count of zero and is left
                // empty, turning two outlines into a band.
                var path = new SKPath();
                // Square centred on the gauge whose half-side is InnerBezel_InnerRadius. It marks
                // the edge of the hole for the rectangle-based cases and is handed to the wedge
                // builders.
                var rectInner = new SKRect();
                // Square centred on the gauge whose half-side is InnerBezel_OuterRadius. It marks
                // the frame's outer edge, and its MidX and MidY equal the centre point, so it also
                // serves as the pivot for the rotations below.
                var rectOuter = new SKRect();

                // For example, centre (150,150) and an inner radius of 100 give Left 50, Top 50,
                // Right 250 and Bottom 250, so Width and Height are both 200.
                rectInner.Left = _GaugeRuntimeData.GaugeCenterPoint.X - _GaugeRuntimeData.InnerBezel_InnerRadius;
                rectInner.Top = _GaugeRuntimeData.GaugeCenterPoint.Y - _GaugeRuntimeData.InnerBezel_InnerRadius;
                rectInner.Right = _GaugeRuntimeData.GaugeCenterPoint.X + _GaugeRuntimeData.InnerBezel_InnerRadius;
                rectInner.Bottom = _GaugeRuntimeData.GaugeCenterPoint.Y + _GaugeRuntimeData.InnerBezel_InnerRadius;

                // Same construction with the larger radius. For example, an outer radius of 120
                // around (150,150) gives 30 to 270, a width of 240, and MidX and MidY of 150.
                rectOuter.Left = _GaugeRuntimeData.GaugeCenterPoint.X - _GaugeRuntimeData.InnerBezel_OuterRadius;
                rectOuter.Top = _GaugeRuntimeData.GaugeCenterPoint.Y - _GaugeRuntimeData.InnerBezel_OuterRadius;
                rectOuter.Right = _GaugeRuntimeData.GaugeCenterPoint.X + _GaugeRuntimeData.InnerBezel_OuterRadius;
                rectOuter.Bottom = _GaugeRuntimeData.GaugeCenterPoint.Y + _GaugeRuntimeData.InnerBezel_OuterRadius;

                // The frame type decides the outline. Each branch only appends to or transforms
                // path, and the shared rotation and fill after the switch apply to whatever the
                // branch built.
                switch (_GaugeRuntimeData.DialFrameType)
                      {
                       // All the listed types and default share one branch. Any frame type not
                       // named in another case therefore draws the plain circular ring.
                       case DlFrameType.Type1:
                       case DlFrameType.Type3:
                       case DlFrameType.Type4:
                       case DlFrameType.Type7:
                       case DlFrameType.Type11:
                       case DlFrameType.Type12:
                       case DlFrameType.Type13:
                       case DlFrameType.Type15:
                       case DlFrameType.Type16:
                       case DlFrameType.Type17:
                       case DlFrameType.Type20:
                       case DlFrameType.Type21:
                       case DlFrameType.Type22:
                       case DlFrameType.Type23:
                       case DlFrameType.Type24:
                       case DlFrameType.Type25:
                       case DlFrameType.Type27:
                       case DlFrameType.Type28:
                       case DlFrameType.Type29:
                       case DlFrameType.Type31:
                       case DlFrameType.Type32:
                       case DlFrameType.Type33:
                       case DlFrameType.Type35:
                       case DlFrameType.Type36:
                       case DlFrameType.Type37:
                       case DlFrameType.Type39:
                       case DlFrameType.Type40:
                       case DlFrameType.Type41:
                       case DlFrameType.Type43:
                       case DlFrameType.Type44:
                       case DlFrameType.Type45:
                       case DlFrameType.Type47:
                       case DlFrameType.Type48:
                       case DlFrameType.Type49:
                       case DlFrameType.Type53:
                       case DlFrameType.Type57:
                       case DlFrameType.Type61:
                       case DlFrameType.Type65:
                       case DlFrameType.Type69:
                       case DlFrameType.Type73:
                       case DlFrameType.Type77:
                       case DlFrameType.Type81:
                       case DlFrameType.Type85:
                       case DlFrameType.Type87:
                       case DlFrameType.Type89:
                       case DlFrameType.Type4444:
                       default:
                            {
                            // circular ring
                            path.AddCircle(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y, _GaugeRuntimeData.InnerBezel_OuterRadius, SKPathDirection.Clockwise);
                            // The inner circle is added counter-clockwise against the clockwise
                            // outer circle. The disc inside InnerBezel_InnerRadius therefore has a
                            // winding count of zero and stays unfilled, leaving a band between the
                            // two radii.
                            path.AddCircle(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y, _GaugeRuntimeData.InnerBezel_InnerRadius, SKPathDirection.CounterClockwise);

                            // The default branch is shared by many types, so this check limits the
                            // rivet holes to Type4444. They are appended after both circles are in
                            // place.
                            if (_GaugeRuntimeData.DialFrameType == DlFrameType.Type4444)
                                  {
                                  Basic_OuterFrame_AddRivetHoles(path, SKPathDirection.Clockwise);
                                  }
                            break;
                            }

                       // These types draw a rounded-rectangle band instead of a ring. The outer
                       // square is rounded on all corners by DialFrameCornerRadius and wound
                       // clockwise.
                       case DlFrameType.Type2:
                       case DlFrameType.Type5:
                       case DlFrameType.Type8:
                       case DlFrameType.Type91:
                       case DlFrameType.Type93:
                            {
                            // fill rectangularish area
                            path.AddPath(DlGraphicsShapeGenerator.GenerateShape_RoundRect(rectOuter.Left,
                                                                                          rectOuter.Top,
                                                                                          rectOuter.Width,
                                                                                          rectOuter.Height,
                                                                                          _GaugeRuntimeData.DialFrameCornerRadius,
                                                                                          _GaugeRuntimeData.DialFrameCornerRadius,
                                                                                          SKPathDirection.Clockwise,
                                                                                          DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundAllCorners), SKPathAddMode.Append);

                            // The inner square uses the same corner radius but is wound
                            // counter-clockwise, so it cuts the hole. Because this square is
                            // smaller, the same radius takes up a larger share of each side. For
                            // example, a radius of 20 on a 200-wide square leaves 160 of straight
                            // edge.
                            path.AddPath(DlGraphicsShapeGenerator.GenerateShape_RoundRect(rectInner.Left,
                                                                                          rectInner.Top,
                                                                                          rectInner.Width,
                                                                                          rectInner.Height,
                                                                                          _GaugeRuntimeData.DialFrameCornerRadius,
                                                                                          _GaugeRuntimeData.DialFrameCornerRadius,
                                                                                          SKPathDirection.CounterClockwise,
                                                                                          DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundAllCorners), SKPathAddMode.Append);

                            break;
                            }

                       // Type6 indents its corners and clamps the corner size before using it.
                       case DlFrameType.Type6:
                            {
                            var dial_frame_size = _GaugeRuntimeData.DialFrameCornerRadius;
                            // The cap is 90% of the distance from the centre to the point (0,0),
                            // less OuterBezel_InnerRadius. For example, a centre at (100,100) is
                            // about 141.42 from the origin; with an outer bezel inner radius of
                            // 90, the cap is (141.42 - 90) * 0.9, about 46.28.
                            var max_corner_size = ((DlGraphicsHelper.DistanceBetweenPoints(_GaugeRuntimeData.GaugeCenterPoint, new SKPoint(0, 0)) - _GaugeRuntimeData.OuterBezel_InnerRadius)) * 0.9f;
                            // In that example, a corner radius of 60 is cut down to 46.28, while a
                            // radius of 30 is used unchanged. If OuterBezel_InnerRadius exceeds
                            // the distance to (0,0), the cap is negative and replaces any larger
                            // size.
                            if (dial_frame_size > max_corner_size)
                                  {
                                  dial_frame_size = max_corner_size;
                                  }

                            // All four corners are rounded and IndentCorners is added. The same
                            // flag set is used for both outlines so that the hole follows the
                            // outer shape.
                            const DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags paths1_flags =
                                                                                          DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundTopLeftCorner |
                                                                                          DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundTopRightCorner |
                                                                                          DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundBottomLeftCorner |
                                                                                          DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundBottomRightCorner |
                                                                                          DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.IndentCorners;

                            // fill rectangularish area
                            path.AddPath( DlGraphicsShapeGenerator.GenerateShape_RoundRect(rectOuter.Left,
                                                                                           rectOuter.Top,
                                                                                           rectOuter.Width,
                                                                                           rectOuter.Height,
                                                                                           dial_frame_size,
                                                                                           dial_frame_size,
                                                                                           SKPathDirection.Clockwise,
                                                                                           paths1_flags), SKPathAddMode.Append);

                            // The inner outline reuses the clamped size and is wound
                            // counter-clockwise to form the hole.
                            path.AddPath(DlGraphicsShapeGenerator.GenerateShape_RoundRect(rectInner.Left,
                                                                                          rectInner.Top,
                                                                                          rectInner.Width,
                                                                                          rectInner.Height,
                                                                                          dial_frame_size,
                                                                                          dial_frame_size,
                                                                                          SKPathDirection.CounterClockwise,
                                                                                          paths1_flags), SKPathAddMode.Append);

                            break;
                            }

                       // Type9 builds the same pair of outlines as Type6, but with IndentSides
                       // instead of IndentCorners and without any clamp on the corner size.
                       case DlFrameType.Type9:
                            {
                            var dial_frame_size = _GaugeRuntimeData.DialFrameCornerRadius;
                            const DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags paths1_flags =
                                                                                          DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundTopLeftCorner |
                                                                                          DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundTopRightCorner |
                                                                                          DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundBottomLeftCorner |
                                                                                          DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundBottomRightCorner |
                                                                                          DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.IndentSides;

                            // fill rectangularish area
                            path.AddPath( DlGraphicsShapeGenerator.GenerateShape_RoundRect(rectOuter.Left,
                                                                                           rectOuter.Top,
                                                                                           rectOuter.Width,
                                                                                           rectOuter.Height,
                                                                                           dial_frame_size,
                                                                                           dial_frame_size,
                                                                                           SKPathDirection.Clockwise,
                                                                                           paths1_flags), SKPathAddMode.Append);

                            // Counter-clockwise inner outline with the same flags and unclamped
                            // size, so it cuts the hole in the indented-side band.
                            path.AddPath(DlGraphicsShapeGenerator.GenerateShape_RoundRect(rectInner.Left,
                                                                                          rectInner.Top,
                                                                                          rectInner.Width,
                                                                                          rectInner.Height,
                                                                                          dial_frame_size,
                                                                                          dial_frame_size,
                                                                                          SKPathDirection.CounterClockwise,
                                                                                          paths1_flags), SKPathAddMode.Append);

                            break;
                            }

                       // Type10 rounds only the top corners of both outlines, so the bottom
                       // corners of the band stay square.
                       case DlFrameType.Type10:
                            {
                            // fill rectangularish area
                            path.AddPath( DlGraphicsShapeGenerator.GenerateShape_RoundRect(rectOuter.Left,
                                                                                           rectOuter.Top,
                                                                                           rectOuter.Width,
                                                                                           rectOuter.Height,
                                                                                           _GaugeRuntimeData.DialFrameCornerRadius,
                                                                                           _GaugeRuntimeData.DialFrameCornerRadius,
                                                                                           SKPathDirection.Clockwise,
                                                                                           DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundTopCorners), SKPathAddMode.Append);

                            // The inner outline is rounded at the top only as well, matching the
                            // outer one.
                            path.AddPath(DlGraphicsShapeGenerator.GenerateShape_RoundRect(rectInner.Left,
                                                                                          rectInner.Top,
                                                                                          rectInner.Width,
                                                                                          rectInner.Height, 
                                                                                          _GaugeRuntimeData.DialFrameCornerRadius,
                                                                                          _GaugeRuntimeData.DialFrameCornerRadius,
                                                                                          SKPathDirection.CounterClockwise,
                                                                                          DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundTopCorners), SKPathAddMode.Append);

                            break;
                            }

                       // Type14 rounds just the top-left corner of each outline.
                       case DlFrameType.Type14:
                            {
                            // fill rectangularish area
                            path.AddPath(DlGraphicsShapeGenerator.GenerateShape_RoundRect(rectOuter.Left,
                                                                                          rectOuter.Top,
                                                                                          rectOuter.Width,
                                                                                          rectOuter.Height,
                                                                                          _GaugeRuntimeData.DialFrameCornerRadius,
                                                                                          _GaugeRuntimeData.DialFrameCornerRadius,
                                                                                          SKPathDirection.Clockwise,
                                                                                          DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundTopLeftCorner), SKPathAddMode.Append);

                            // The hole repeats the single rounded corner so the band's width stays
                            // even along the other three corners.
                            path.AddPath(DlGraphicsShapeGenerator.GenerateShape_RoundRect(rectInner.Left,
                                                                                          rectInner.Top,
                                                                                          rectInner.Width,
                                                                                          rectInner.Height,
                                                                                          _GaugeRuntimeData.DialFrameCornerRadius, 
                                                                                          _GaugeRuntimeData.DialFrameCornerRadius,
                                                                                          SKPathDirection.CounterClockwise,
                                                                                          DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundTopLeftCorner), SKPathAddMode.Append);

                            break;
                            }

                       // Type19 starts from the same wedge as Type18 and then turns and shrinks
                       // it.
                       case DlFrameType.Type19:
                            {
                            Basic_Frame_GenerateTopRightWedgePath(path, rectOuter, rectInner, Basic_Frame_Type.Inner);
                            // Rotates the wedge 45 degrees about the outer square's centre. This
                            // happens before the Frame_Direction rotation after the switch, so the
                            // two angles add together.
                            path.Transform(SKMatrix.CreateRotationDegrees(45, rectOuter.MidX, rectOuter.MidY));
                            // Scales by about 1/√2 about the same centre, so a point √2·r from the
                            // centre ends up at distance r. For example, a point 141.42 away moves
                            // to about 100, which pulls the rotated shape's far points back in.
                            path.Transform(SKMatrix.CreateScale(0.70710677f, 0.70710677f, rectOuter.MidX, rectOuter.MidY));
                            break;
                            }

                       // Type18 keeps the wedge unrotated, so its only turn is the shared
                       // Frame_Direction one.
                       case DlFrameType.Type18:
                            {
                            Basic_Frame_GenerateTopRightWedgePath(path, rectOuter, rectInner, Basic_Frame_Type.Inner);
                            break;
                            }

                       // Type26 and Type30 use the same rounded wedge builder and differ only in
                       // the final bool: false here, true for Type30. Unlike the other builders,
                       // this one also receives paintInfo.
                       case DlFrameType.Type26:
                            {
                            Basic_Frame_GenerateTopRightRoundedWedgePath(paintInfo, path, rectOuter, rectInner, Basic_Frame_Type.Inner, false);
                            break;
                            }

                       case DlFrameType.Type30:
                            {
                            Basic_Frame_GenerateTopRightRoundedWedgePath(paintInfo, path, rectOuter, rectInner, Basic_Frame_Type.Inner, true);
                            break;
                            }

                       // The four half-moon types share one builder and differ only by the
                       // Basic_HalfMoon_Type value. No rectangles are passed to this builder, only
                       // the path and the two enum values.
                       case DlFrameType.Type34:
                            {
                            Basic_Frame_GenerateTopHalfMoonPath(path, Basic_Frame_Type.Inner, Basic_HalfMoon_Type.Short);
                            break;
                            }

                       case DlFrameType.Type38:
                            {
                            Basic_Frame_GenerateTopHalfMoonPath(path, Basic_Frame_Type.Inner, Basic_HalfMoon_Type.Tall);
                            break;
                            }

                       case DlFrameType.Type42:
                            {
                            Basic_Frame_GenerateTopHalfMoonPath(path, Basic_Frame_Type.Inner, Basic_HalfMoon_Type.Rounded);
                            break;
                            }

                       case DlFrameType.Type46:
                            {
                            Basic_Frame_GenerateTopHalfMoonPath(path, Basic_Frame_Type.Inner, Basic_HalfMoon_Type.VeryRounded);
                            break;
                            }

                        // Types 50 to 84, skipping every fourth, use the multi-path builder. Each
                        // style gets three types with the number pairs 55/125, 45/135 and 35/145.
                        // Each pair sums to 180, so its two values sit equally far on either side
                        // of 90. Types 53, 57, 61 and so on up to 81 fall in the circular ring
                        // group instead.
                        case DlFrameType.Type50:
                            {
                            Basic_Frame_GenerateMultiPath(path, Basic_Frame_Type.Inner, Basic_Multi_Type.Style1, 55, 125);
                            break;
                            }

                        case DlFrameType.Type51:
                            {
                            Basic_Frame_GenerateMultiPath(path, Basic_Frame_Type.Inner, Basic_Multi_Type.Style1, 45, 135);
                            break;
                            }

                        case DlFrameType.Type52:
                            {
                            Basic_Frame_GenerateMultiPath(path, Basic_Frame_Type.Inner, Basic_Multi_Type.Style1, 35, 145);
                            break;
                            }

                        // Style2 repeats the same three number pairs in the same order as Style1.
                        case DlFrameType.Type54:
                            {
                            Basic_Frame_GenerateMultiPath(path, Basic_Frame_Type.Inner, Basic_Multi_Type.Style2, 55, 125);
                            break;
                            }

                        case DlFrameType.Type55:
                            {
                            Basic_Frame_GenerateMultiPath(path, Basic_Frame_Type.Inner, Basic_Multi_Type.Style2, 45, 135);
                            break;
                            }

                        case DlFrameType.Type56:
                            {
                            Basic_Frame_GenerateMultiPath(path, Basic_Frame_Type.Inner, Basic_Multi_Type.Style2, 35, 145);
                            break;
                            }

                        // Style3 uses the same three pairs, so the widest pair always belongs to
                        // the third type of each style.
                        case DlFrameType.Type58:
                            {
                            Basic_Frame_GenerateMultiPath(path, Basic_Frame_Type.Inner, Basic_Multi_Type.Style3, 55, 125);
                            break;
                            }

                        case DlFrameType.Type59:
                            {
                            Basic_Frame_GenerateMultiPath(path, Basic_Frame_Type.Inner, Basic_Multi_Type.Style3, 45, 135);
                            break;
                            }

                        case DlFrameType.Type60:
                            {
                            Basic_Frame_GenerateMultiPath(path, Basic_Frame_Type.Inner, Basic_Multi_Type.Style3, 35, 145);
                            break;
                            }

                        case DlFrameType.Type62:
                            {
                            Basic_Frame_GenerateMultiPath(path, Basic_Frame_Type.Inner, Basic_Multi_Type.Style4, 55, 125);
                            break;
                            }

                        case DlFrameType.Type63:
                            {
                            Basic_Frame_GenerateMultiPath(path, Basic_Frame_Type.Inner, Basic_Multi_Type.Style4, 45, 135);
                            break;
                            }

                        case DlFrameType.Type64:
                            {
                            Basic_Frame_GenerateMultiPath(path, Basic_Frame_Type.Inner, Basic_Multi_Type.Style4, 35, 145);
                            break;
                            }

                        // Style5 keeps the same pattern, with types 66, 67 and 68.
                        case DlFrameType.Type66:
                            {
                            Basic_Frame_GenerateMultiPath(path, Basic_Frame_Type.Inner, Basic_Multi_Type.Style5, 55, 125);
                            break;
                            }

                        case DlFrameType.Type67:
                            {
                            Basic_Frame_GenerateMultiPath(path, Basic_Frame_Type.Inner, Basic_Multi_Type.Style5, 45, 135);
                            break;
                            }

                        case DlFrameType.Type68:
                            {
                            Basic_Frame_GenerateMultiPath(path, Basic_Frame_Type.Inner, Basic_Multi_Type.Style5, 35, 145);
                            break;
                            }

                        case DlFrameType.Type70:
                            {
                            Basic_Frame_GenerateMultiPath(path, Basic_Frame_Type.Inner, Basic_Multi_Type.Style6, 55, 125);
                            break;
                            }

                        case DlFrameType.Type71:
                            {
                            Basic_Frame_GenerateMultiPath(path, Basic_Frame_Type.Inner, Basic_Multi_Type.Style6, 45, 135);
                            break;
                            }

                        case DlFrameType.Type72:
                            {
                            Basic_Frame_GenerateMultiPath(path, Basic_Frame_Type.Inner, Basic_Multi_Type.Style6, 35, 145);
                            break;
                            }

                        case DlFrameType.Type74:
                            {
                            Basic_Frame_GenerateMultiPath(path, Basic_Frame_Type.Inner, Basic_Multi_Type.Style7, 55, 125);
                            break;
                            }

                        case DlFrameType.Type75:
                            {
                            Basic_Frame_GenerateMultiPath(path, Basic_Frame_Type.Inner, Basic_Multi_Type.Style7, 45, 135);
                            break;
                            }

                        case DlFrameType.Type76:
                            {
                            Basic_Frame_GenerateMultiPath(path, Basic_Frame_Type.Inner, Basic_Multi_Type.Style7, 35, 145);
                            break;
                            }

                        // Style8 uses types 78, 79 and 80 with the same pairs.
                        case DlFrameType.Type78:
                            {
                            Basic_Frame_GenerateMultiPath(path, Basic_Frame_Type.Inner, Basic_Multi_Type.Style8, 55, 125);
                            break;
                            }

                        case DlFrameType.Type79:
                            {
                            Basic_Frame_GenerateMultiPath(path, Basic_Frame_Type.Inner, Basic_Multi_Type.Style8, 45, 135);
                            break;
                            }

                        case DlFrameType.Type80:
                            {
                            Basic_Frame_GenerateMultiPath(path, Basic_Frame_Type.Inner, Basic_Multi_Type.Style8, 35, 145);
                            break;
                            }

                        case DlFrameType.Type82:
                            {
                            Basic_Frame_GenerateMultiPath(path, Basic_Frame_Type.Inner, Basic_Multi_Type.Style9, 55, 125);
                            break;
                            }

                        case DlFrameType.Type83:
                            {
                            Basic_Frame_GenerateMultiPath(path, Basic_Frame_Type.Inner, Basic_Multi_Type.Style9, 45, 135);
                            break;
                            }

                        // Last of the multi-path types. Type85, which follows it, is drawn as a
                        // plain ring.
                        case DlFrameType.Type84:
                            {
                            Basic_Frame_GenerateMultiPath(path, Basic_Frame_Type.Inner, Basic_Multi_Type.Style9, 35, 145);
                            break;
                            }

                       // Toothed circular band. An outer circle and an inner circle are each
                       // wrapped with teeth before both are appended to the shared path.
                       case DlFrameType.Type86:
                       case DlFrameType.Type88:
                       case DlFrameType.Type90:
                            {
                            // Each outline is built in its own path because WrapPath_Tooth takes
                            // one outline and returns a new path, which then replaces the
                            // variable.
                            var ring = new SKPath();
                            var ring2 = new SKPath();

                            // Type86 and Type88 get four teeth, and Type90 gets 11.
                            var teethnum = 4;
                            if (_GaugeRuntimeData.DialFrameType == DlFrameType.Type89 ||
                                _GaugeRuntimeData.DialFrameType == DlFrameType.Type90)
                                  {
                                  teethnum = 11;
                                  }

                            // Only Type88 tapers. It therefore differs from Type86 only in taper,
                            // while Type90 also differs in tooth count.
                            var taper_flag = false;
                            if ( _GaugeRuntimeData.DialFrameType == DlFrameType.Type88 )
                                  {
                                  taper_flag = true;
                                  }

                            // The outer circle is added at InnerBezel_OuterRadius and wound
                            // clockwise before it is wrapped, so the teeth follow that outer edge.
                            ring.AddCircle(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y, _GaugeRuntimeData.InnerBezel_OuterRadius, SKPathDirection.Clockwise);

                            // The tooth size comes from OuterFrame_Size, not from the inner bezel.
                            // For example, an OuterFrame_Size of 40 gives 10 here and -10 for the
                            // inner outline below.
                            ring = DlGraphicsShapeGenerator.WrapPath_Tooth(ring,
                                                                           teethnum,
                                                                           0.5f,
                                                                           _GaugeRuntimeData.OuterFrame_Size * 0.25f,
                                                                           DlGraphicsShapeGenerator.DlGraphicsToothType.StraightMediumTaper,
                                                                           taper_flag,
                                                                           0.25f,
                                                                           DlGraphicsShapeGenerator.DlGraphicsWrapPathFlags.ClosePath);

                            // The inner circle is wound counter-clockwise so that, once wrapped,
                            // it still cuts the hole.
                            ring2.AddCircle(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y, _GaugeRuntimeData.InnerBezel_InnerRadius, SKPathDirection.CounterClockwise);

                            // The inner call uses the negated size and 0.45 instead of 0.5. The
                            // tooth count, tooth type, taper and last numeric argument match the
                            // outer call, so both edges carry the same number of teeth.
                            ring2 = DlGraphicsShapeGenerator.WrapPath_Tooth(ring2,
                                                                            teethnum,
                                                                            0.45f,
                                                                            -(_GaugeRuntimeData.OuterFrame_Size * 0.25f),
                                                                            DlGraphicsShapeGenerator.DlGraphicsToothType.StraightMediumTaper,
                                                                            taper_flag,
                                                                            0.25f,
                                                                            DlGraphicsShapeGenerator.DlGraphicsWrapPathFlags.ClosePath);

                            // Both wrapped outlines go into the one path so the winding rule can
                            // cut the hole between them. ring and ring2 are not used after these
                            // two appends.
                            path.AddPath(ring, SKPathAddMode.Append);
                            path.AddPath(ring2, SKPathAddMode.Append);

                            break;
                            }

                       // Same toothed construction, but on rounded rectangles built from rectOuter
                       // and rectInner, always with four teeth.
                       case DlFrameType.Type92:
                       case DlFrameType.Type94:
                            {
                            var ring = new SKPath();
                            var ring2 = new SKPath();

                            // The tooth count is fixed here, unlike the circular branch where
                            // Type90 raises it to 11.
                            const int teethnum = 4;

                            // Taper starts on and is turned off for Type94. This is the reverse of
                            // the circular branch, where taper is off unless the type is Type88.
                            var taper_flag = true;
                            if ( _GaugeRuntimeData.DialFrameType == DlFrameType.Type94 )
                                  {
                                  taper_flag = false;
                                  }

                            // The outer rounded rectangle is wound clockwise and rounded on all
                            // corners by DialFrameCornerRadius before the teeth are wrapped around
                            // it.
                            ring.AddPath(DlGraphicsShapeGenerator.GenerateShape_RoundRect(rectOuter.Left,
                                                                                          rectOuter.Top,
                                                                                          rectOuter.Width,
                                                                                          rectOuter.Height,
                                                                                          _GaugeRuntimeData.DialFrameCornerRadius, 
                                                                                          _GaugeRuntimeData.DialFrameCornerRadius,
                                                                                          SKPathDirection.Clockwise,
                                                                                          DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundAllCorners), SKPathAddMode.Append);

                            // Uses the same tooth parameters as the outer circle in the circular
                            // branch: 0.5, a quarter of OuterFrame_Size, a medium taper tooth,
                            // 0.25 and a closed path.
                            ring = DlGraphicsShapeGenerator.WrapPath_Tooth(ring,
                                                                           teethnum,
                                                                           0.5f,
                                                                           _GaugeRuntimeData.OuterFrame_Size * 0.25f,
                                                                           DlGraphicsShapeGenerator.DlGraphicsToothType.StraightMediumTaper,
                                                                           taper_flag,
                                                                           0.25f,
                                                                           DlGraphicsShapeGenerator.DlGraphicsWrapPathFlags.ClosePath);

                            // The inner rounded rectangle is wound counter-clockwise so that it
                            // forms the hole after wrapping.
                            ring2.AddPath(DlGraphicsShapeGenerator.GenerateShape_RoundRect(rectInner.Left,
                                                                                           rectInner.Top,
                                                                                           rectInner.Width,
                                                                                           rectInner.Height, 
                                                                                           _GaugeRuntimeData.DialFrameCornerRadius,
                                                                                           _GaugeRuntimeData.DialFrameCornerRadius,
                                                                                           SKPathDirection.CounterClockwise,
                                                                                           DlGraphicsShapeGenerator.DlGraphicsRoundRectFlags.RoundAllCorners), SKPathAddMode.Append);

                            // As in the circular branch, the inner wrap uses 0.45 and a negated
                            // quarter of OuterFrame_Size. For example, an OuterFrame_Size of 40
                            // gives -10.
                            ring2 = DlGraphicsShapeGenerator.WrapPath_Tooth(ring2,
                                                                            teethnum,
                                                                            0.45f,
                                                                            -(_GaugeRuntimeData.OuterFrame_Size * 0.25f),
                                                                            DlGraphicsShapeGenerator.DlGraphicsToothType.StraightMediumTaper,
                                                                            taper_flag,
                                                                            0.25f,
                                                                            DlGraphicsShapeGenerator.DlGraphicsWrapPathFlags.ClosePath);

                            // Both wrapped outlines are appended so the band and its hole are
                            // filled in one call.
                            path.AddPath(ring, SKPathAddMode.Append);
                            path.AddPath(ring2, SKPathAddMode.Append);

                            break;
                            }
                       }

                // The option value is fetched as an object, unboxed to DlGaugeOptionFrameDirection
                // and converted to Int32. The enum's numeric value is therefore used directly as
                // the rotation in degrees.
                Int32 deg = (Int32)(DlGaugeOptionFrameDirection)GaugeOptions.GetOptionValueObject(DlGaugeOption.Frame_Direction);
                // The rotation is about the outer square's centre, which is the gauge centre, and
                // it applies to whatever the switch built. For example, a value of 180 flips a
                // top-right wedge to the bottom left, and Type19 ends up turned by 45 plus this
                // angle.
                path.Transform(SKMatrix.CreateRotationDegrees(deg, rectOuter.MidX, rectOuter.MidY));

                // Fills the combined path with the InnerFrame theme paint. Every transform must
                // already be applied at this point, since changes to the path after this call
                // would not show.
                _GaugeSettings.GetGaugePaint(DlThemePaint.InnerFrame).RenderPaint(paintInfo, path);
                // The path is released once drawn and is not kept between calls, so every render
                // rebuilds it from the current runtime data.
                path.Dispose();

                // Returns the canvas to the state saved before drawing, closing the Save that
                // opened this branch.
                paintInfo.Canvas.Restore();
                }
            }

        #endregion
        }
    }
