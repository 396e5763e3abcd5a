/*
 * Builds SkiaSharp outlines for a top half-moon gauge shape: a dome over the gauge centre closed
 * by a bottom edge whose depth and shape depend on the half-moon type, for the outer frame, the
 * inner frame or the face. Frame sizes and radii are read from _GaugeRuntimeData and clamped
 * against the gauge width, and every point is then derived from the gauge centre. A first pass
 * builds the filled outline of each region and appends the one chosen by the frame type to the
 * caller's path. For the two frame types a second pass builds that region's inner edge and appends
 * it reversed, so the frame is drawn as a ring around the next region.
 */
using EvraNo.Graphics;
using SkiaSharp;
using System;
using System.Linq;
using System.Resources;

namespace EvraNo.Gauges
{
    /// <summary>
    /// Base class for all gauge renderers.
    /// </summary>
    public partial class DlGaugeRenderer : DlGraphicsRenderer
    {
        /// <summary>
        /// Appends to InputPath and never clears it, so contours already in it are kept. Any frame
        /// type other than Inner or Face is treated as Outer, and any half-moon type not matched in
        /// the switch gets the Short depth and a straight bottom.
        /// </summary>
        protected internal void Basic_Frame_GenerateTopHalfMoonPath ( SKPath InputPath, DlGaugeRenderer.Basic_Frame_Type FrameType,
            Basic_HalfMoon_Type HalfMoonType )
        {
            // Cleared only for the face, which is a solid area and needs no second pass to cut a
            // hole.
            bool GeneratePathForFrame = true;

            // The values are copied into locals so that the clamping below changes only this
            // call's geometry and leaves the shared runtime data untouched.
            float OuterFrameSize = this._GaugeRuntimeData.OuterFrame_Size;
            float InnerFrameSize = this._GaugeRuntimeData.InnerFrame_Size;
            float OuterFrameOuterRadius = this._GaugeRuntimeData.OuterBezel_OuterRadius;
            float OuterFrameInnerRadius = _GaugeRuntimeData.OuterBezel_InnerRadius;
            float InnerFrameOuterRadius = _GaugeRuntimeData.InnerBezel_OuterRadius;
            float InnerFrameInnerRadius = _GaugeRuntimeData.InnerBezel_InnerRadius;
            float FaceRadius = _GaugeRuntimeData.FaceRadius;

            // With a gauge 200 wide and an outer frame of 40, the limit is 30, so the frame is cut
            // to 30 and every radius inside it is recomputed from the outer bezel radius inward.
            if ( OuterFrameSize > this._GaugeRuntimeData.GaugeRect.Width * 0.15f )
            {
                // Adjust OuterFrame width to its maximum - gauge view area will overlap it
                OuterFrameSize = _GaugeRuntimeData.GaugeRect.Width * 0.15f;
                // The overlap factor is taken off only the radius of the hole, not the radius
                // where the inner frame starts (next line), so the hole ends
                // GaugeViewOverlapFactor short of the next region and the two overlap.
                OuterFrameInnerRadius = Math.Max ( 0, OuterFrameOuterRadius - ( OuterFrameSize + DlGaugeRenderer.GaugeViewOverlapFactor ) );
                InnerFrameOuterRadius = Math.Max ( 0, OuterFrameOuterRadius - OuterFrameSize );
                InnerFrameInnerRadius = Math.Max ( 0, InnerFrameOuterRadius - ( InnerFrameSize + DlGaugeRenderer.GaugeViewOverlapFactor ) );
                FaceRadius = Math.Max ( 0, InnerFrameOuterRadius - InnerFrameSize );
            }
            // Continuing the example, an inner frame of 20 gives 30 + 20 = 50, which is over the
            // limit of 40, so the inner frame shrinks to 40 - 30 = 10. If the outer frame alone
            // reaches the limit, the inner size becomes 0.
            if ( OuterFrameSize + InnerFrameSize > _GaugeRuntimeData.GaugeRect.Width * 0.2f )
            {
                // Adjust InnerFrame width according to the OuterFrame width - gauge view area will overlap it
                InnerFrameSize = Math.Max ( 0, _GaugeRuntimeData.GaugeRect.Width * 0.2f - OuterFrameSize );
                InnerFrameInnerRadius = Math.Max ( 0, InnerFrameOuterRadius - ( InnerFrameSize + DlGaugeRenderer.GaugeViewOverlapFactor ) );
                FaceRadius = Math.Max ( 0, InnerFrameOuterRadius - InnerFrameSize );
            }

            // FrameTotalSize is how far below the centre line the outermost bottom edge lies; each
            // inner region's bottom is raised by the sizes of the frames around it.
            float FrameTotalSize = OuterFrameSize + InnerFrameSize;
            float RoundedRectStraightLineLength = _GaugeRuntimeData.GaugeRect.Width * 0.2f;
            // The extra depth is a share of the gauge height: with a height of 200, Short adds 3,
            // VeryRounded 5, Rounded 11 and Tall 15, so a frame total of 40 becomes 43 to 55.
            switch ( HalfMoonType )
            {
                default:
                    // Case for Basic_HalfMoon_Type.Short
                    FrameTotalSize += _GaugeRuntimeData.GaugeRect.Height * 0.015f;
                    break;
                case Basic_HalfMoon_Type.Tall:
                    FrameTotalSize += _GaugeRuntimeData.GaugeRect.Height * 0.075f;
                    break;
                case Basic_HalfMoon_Type.Rounded:
                    FrameTotalSize += _GaugeRuntimeData.GaugeRect.Height * 0.055f;
                    break;
                case Basic_HalfMoon_Type.VeryRounded:
                    FrameTotalSize += _GaugeRuntimeData.GaugeRect.Height * 0.025f;
                    break;
            }

            //*******************************************************************

            // Calculate absolite points for outer frame
            SKPoint CenterPoint = new SKPoint ( this._GaugeRuntimeData.GaugeRect.MidX, this._GaugeRuntimeData.GaugeRect.MidY );

            // Only the Y of these two points is used, so every bottom edge is measured from the
            // gauge's vertical middle.
            SKPoint LeftPoint = new SKPoint ( _GaugeRuntimeData.GaugeRect.Left, _GaugeRuntimeData.GaugeRect.MidY );
            SKPoint RightPoint = new SKPoint ( _GaugeRuntimeData.GaugeRect.Right, _GaugeRuntimeData.GaugeRect.MidY );

            // The 180-degree and 0-degree points at the same radius are the two ends of each dome
            // arc; the 3rd and 4th points do the same at the hole's radius.
            SKPoint OuterFrame_1st = DlGraphicsHelper.GetPointPolar ( CenterPoint, 180, OuterFrameOuterRadius );
            SKPoint OuterFrame_2nd = DlGraphicsHelper.GetPointPolar ( CenterPoint, 0, OuterFrameOuterRadius );
            SKPoint OuterFrame_3rd = DlGraphicsHelper.GetPointPolar ( CenterPoint, 180, OuterFrameInnerRadius );
            SKPoint OuterFrame_4th = DlGraphicsHelper.GetPointPolar ( CenterPoint, 0, OuterFrameInnerRadius );

            // Skia's Y axis grows downward, so adding FrameTotalSize puts these corners below the
            // centre. The hole corners sit one outer frame size higher, which is the bottom
            // thickness of the ring.
            SKPoint OuterFrame_1st_Low = new SKPoint ( OuterFrame_1st.X, LeftPoint.Y + FrameTotalSize );
            SKPoint OuterFrame_3rd_Low = new SKPoint ( OuterFrame_3rd.X, LeftPoint.Y + FrameTotalSize - OuterFrameSize );
            SKPoint OuterFrame_2nd_Low = new SKPoint ( OuterFrame_2nd.X, RightPoint.Y + FrameTotalSize );
            SKPoint OuterFrame_4th_Low = new SKPoint ( OuterFrame_4th.X, RightPoint.Y + FrameTotalSize - OuterFrameSize );

            // Each rounded end is the point FindIntersectionPoint returns for the line from the
            // centre through a far point at 135 or 45 degrees and the line through the outer
            // bottom corners; the far point's radius is 100 times RoundedRectStraightLineLength.
            SKPoint OuterFrame_1st_Rounded = DlGraphicsHelper.FindIntersectionPoint ( DlGraphicsHelper.GetPointPolar ( CenterPoint, 135, RoundedRectStraightLineLength * 100 ),
                CenterPoint, OuterFrame_2nd_Low, OuterFrame_1st_Low );
            SKPoint OuterFrame_2nd_Rounded = DlGraphicsHelper.FindIntersectionPoint ( DlGraphicsHelper.GetPointPolar ( CenterPoint, 45, RoundedRectStraightLineLength * 100 ),
                CenterPoint, OuterFrame_2nd_Low, OuterFrame_1st_Low );
            // Stepping half a frame size inward and one frame size up gives the rounded ends of
            // this ring's hole, which are also where the inner frame's rounded bottom starts (see
            // InnerFrame_1st_Rounded).
            SKPoint OuterFrame_1st_Rounded_Low = new SKPoint ( OuterFrame_1st_Rounded.X + OuterFrameSize * 0.5f, OuterFrame_1st_Rounded.Y - OuterFrameSize );
            SKPoint OuterFrame_2nd_Rounded_Low = new SKPoint ( OuterFrame_2nd_Rounded.X - OuterFrameSize * 0.5f, OuterFrame_2nd_Rounded.Y - OuterFrameSize );



            // Calculate absolite points for inner frame
            SKPoint InnerFrame_1st = DlGraphicsHelper.GetPointPolar ( CenterPoint, 180, InnerFrameOuterRadius );
            SKPoint InnerFrame_2nd = DlGraphicsHelper.GetPointPolar ( CenterPoint, 0, InnerFrameOuterRadius );
            SKPoint InnerFrame_3rd = DlGraphicsHelper.GetPointPolar ( CenterPoint, 180, InnerFrameInnerRadius );
            SKPoint InnerFrame_4th = DlGraphicsHelper.GetPointPolar ( CenterPoint, 0, InnerFrameInnerRadius );

            // These share their heights with the outer frame's hole corners, so the inner frame's
            // bottom sits right on top of the outer frame's bottom band.
            SKPoint InnerFrame_1st_Low = new SKPoint ( InnerFrame_1st.X, LeftPoint.Y + FrameTotalSize - OuterFrameSize );
            SKPoint InnerFrame_3rd_Low = new SKPoint ( InnerFrame_3rd.X, LeftPoint.Y + FrameTotalSize - OuterFrameSize - InnerFrameSize );
            SKPoint InnerFrame_2nd_Low = new SKPoint ( InnerFrame_2nd.X, RightPoint.Y + FrameTotalSize - OuterFrameSize );
            SKPoint InnerFrame_4th_Low = new SKPoint ( InnerFrame_4th.X, RightPoint.Y + FrameTotalSize - OuterFrameSize - InnerFrameSize );

            SKPoint InnerFrame_1st_Rounded = OuterFrame_1st_Rounded_Low;
            SKPoint InnerFrame_2nd_Rounded = OuterFrame_2nd_Rounded_Low;
            // Same step as for the outer frame but with the inner frame size, giving the hole ends
            // of the inner ring, which the face reuses as its rounded ends.
            SKPoint InnerFrame_1st_Rounded_Low = new SKPoint ( InnerFrame_1st_Rounded.X + InnerFrameSize * 0.5f, InnerFrame_1st_Rounded.Y - InnerFrameSize );
            SKPoint InnerFrame_2nd_Rounded_Low = new SKPoint ( InnerFrame_2nd_Rounded.X - InnerFrameSize * 0.5f, InnerFrame_1st_Rounded.Y - InnerFrameSize );



            // Calculate absolite points for face area
            SKPoint Face_1st = DlGraphicsHelper.GetPointPolar ( CenterPoint, 180, FaceRadius );
            SKPoint Face_2nd = DlGraphicsHelper.GetPointPolar ( CenterPoint, 0, FaceRadius );
            // The face bottom is raised by both frame sizes, so it meets the inner frame's hole
            // corners.
            SKPoint Face_3rd = new SKPoint ( Face_1st.X, LeftPoint.Y + FrameTotalSize - OuterFrameSize - InnerFrameSize );
            SKPoint Face_4th = new SKPoint ( Face_2nd.X, RightPoint.Y + FrameTotalSize - OuterFrameSize - InnerFrameSize );
            SKPoint Face_1st_Rounded = InnerFrame_1st_Rounded_Low;
            SKPoint Face_2nd_Rounded = InnerFrame_2nd_Rounded_Low;

            //*******************************************************************

            // Generate path for Outer Frame
            SKPath OuterFrame = new SKPath ( );
            SKPath InnerFrame = new SKPath ( );
            SKPath Face = new SKPath ( );

            // Each radius is the distance from the gauge centre to the right-hand end of a rounded
            // bottom, so the bottom arc has the radius of a circle about the gauge centre through
            // that point. Radius 1 and 3 serve the first-pass frame outlines, 2 and 4 the holes, 5
            // the face.
            float RadiusRounded_1 = DlGraphicsHelper.DistanceBetweenPoints ( CenterPoint, OuterFrame_2nd_Rounded );
            float RadiusRounded_2 = DlGraphicsHelper.DistanceBetweenPoints ( CenterPoint, OuterFrame_2nd_Rounded_Low );
            float RadiusRounded_3 = DlGraphicsHelper.DistanceBetweenPoints ( CenterPoint, InnerFrame_2nd_Rounded );
            float RadiusRounded_4 = DlGraphicsHelper.DistanceBetweenPoints ( CenterPoint, InnerFrame_2nd_Rounded_Low );
            float RadiusRounded_5 = DlGraphicsHelper.DistanceBetweenPoints ( CenterPoint, Face_2nd_Rounded );


            // Every outline starts at its 180-degree point, runs a large clockwise arc to the
            // 0-degree point, comes back along the bottom and closes, so all contours of this pass
            // share one direction.
            OuterFrame.MoveTo ( OuterFrame_1st );
            OuterFrame.ArcTo ( OuterFrameOuterRadius, OuterFrameOuterRadius, 0, SKPathArcSize.Large, SKPathDirection.Clockwise, OuterFrame_2nd.X, OuterFrame_2nd.Y );
            if ( HalfMoonType == Basic_HalfMoon_Type.VeryRounded )
            {
                // The corner radius equals the drop from the arc end to the bottom edge, so each
                // corner point lies on the bottom edge that far in from the side and the quarter
                // arcs join the side to the bottom.
                float CornerArcRadius = OuterFrame_1st_Low.Y - OuterFrame_1st.Y;
                SKPoint OuterFrame_1st_Corner = new SKPoint ( OuterFrame_1st.X + CornerArcRadius, OuterFrame_1st.Y + CornerArcRadius );
                SKPoint OuterFrame_2nd_Corner = new SKPoint ( OuterFrame_2nd.X - CornerArcRadius, OuterFrame_2nd.Y + CornerArcRadius );

                OuterFrame.ArcTo ( CornerArcRadius, CornerArcRadius, 0, SKPathArcSize.Small, SKPathDirection.Clockwise, OuterFrame_2nd_Corner.X, OuterFrame_2nd_Corner.Y );
                // The bottom between the two corners is a shallow arc with a radius of 8 times
                // RoundedRectStraightLineLength, which is 1.6 times the gauge width, for example
                // 320 for a gauge 200 wide.
                OuterFrame.ArcTo ( RoundedRectStraightLineLength * 8, RoundedRectStraightLineLength * 8, 0, SKPathArcSize.Small, SKPathDirection.Clockwise, OuterFrame_1st_Corner.X, OuterFrame_1st_Corner.Y );
                OuterFrame.ArcTo ( CornerArcRadius, CornerArcRadius, 0, SKPathArcSize.Small, SKPathDirection.Clockwise, OuterFrame_1st.X, OuterFrame_1st.Y );
            }
            else
            {
                OuterFrame.LineTo ( OuterFrame_2nd_Low );
                // Rounded adds a bottom that runs from the right corner to the rounded end, then
                // arcs to the left rounded end; Short and Tall keep a straight bottom between the
                // two corners.
                if ( HalfMoonType == Basic_HalfMoon_Type.Rounded )
                {
                    OuterFrame.LineTo ( OuterFrame_2nd_Rounded );
                    OuterFrame.ArcTo ( RadiusRounded_1, RadiusRounded_1, 0, SKPathArcSize.Small, SKPathDirection.Clockwise,
                        OuterFrame_1st_Rounded.X, OuterFrame_1st_Rounded.Y );
                }
                OuterFrame.LineTo ( OuterFrame_1st_Low );
                OuterFrame.LineTo ( OuterFrame_1st );
            }
            OuterFrame.Close ( );


            // Generate path for Inner Frame
            InnerFrame.MoveTo ( InnerFrame_1st );
            // Same outline as the outer frame, built on the inner frame's radius and raised
            // corners; in the VeryRounded branch the corner radius again matches this frame's own
            // drop.
            InnerFrame.ArcTo ( InnerFrameOuterRadius, InnerFrameOuterRadius, 0, SKPathArcSize.Large, SKPathDirection.Clockwise, InnerFrame_2nd.X, InnerFrame_2nd.Y );
            if ( HalfMoonType == Basic_HalfMoon_Type.VeryRounded )
            {
                float CornerArcRadius = InnerFrame_1st_Low.Y - InnerFrame_1st.Y;
                SKPoint InnerFrame_1st_Corner = new SKPoint ( InnerFrame_1st.X + CornerArcRadius, InnerFrame_1st.Y + CornerArcRadius );
                SKPoint InnerFrame_2nd_Corner = new SKPoint ( InnerFrame_2nd.X - CornerArcRadius, InnerFrame_2nd.Y + CornerArcRadius );

                InnerFrame.ArcTo ( CornerArcRadius, CornerArcRadius, 0, SKPathArcSize.Small, SKPathDirection.Clockwise, InnerFrame_2nd_Corner.X, InnerFrame_2nd_Corner.Y );
                InnerFrame.ArcTo ( RoundedRectStraightLineLength * 8, RoundedRectStraightLineLength * 8, 0, SKPathArcSize.Small, SKPathDirection.Clockwise, InnerFrame_1st_Corner.X, InnerFrame_1st_Corner.Y );
                InnerFrame.ArcTo ( CornerArcRadius, CornerArcRadius, 0, SKPathArcSize.Small, SKPathDirection.Clockwise, InnerFrame_1st.X, InnerFrame_1st.Y );
            }
            else
            {
                InnerFrame.LineTo ( InnerFrame_2nd_Low );
                if ( HalfMoonType == Basic_HalfMoon_Type.Rounded )
                {
                    InnerFrame.LineTo ( InnerFrame_2nd_Rounded );
                    InnerFrame.ArcTo ( RadiusRounded_3, RadiusRounded_3, 0, SKPathArcSize.Small, SKPathDirection.Clockwise,
                        InnerFrame_1st_Rounded.X, InnerFrame_1st_Rounded.Y );
                }
                InnerFrame.LineTo ( InnerFrame_1st_Low );
                InnerFrame.LineTo ( InnerFrame_1st );
            }
            InnerFrame.Close ( );


            // Generate path for Face Of Gauge
            Face.MoveTo ( Face_1st );
            // The face follows the same scheme on FaceRadius, with its bottom raised by both frame
            // sizes.
            Face.ArcTo ( FaceRadius, FaceRadius, 0, SKPathArcSize.Large, SKPathDirection.Clockwise, Face_2nd.X, Face_2nd.Y );
            if ( HalfMoonType == Basic_HalfMoon_Type.VeryRounded )
            {
                // The corner radius is taken from the inner frame's hole corner rather than the
                // face's own points, and the corners sit on the face bottom; between them the face
                // also gets the rounded middle it shares with the inner frame's hole.
                float CornerArcRadius = InnerFrame_3rd_Low.Y - InnerFrame_3rd.Y;
                SKPoint Face_1st_Corner = new SKPoint ( Face_1st.X + CornerArcRadius, Face_3rd.Y );
                SKPoint Face_2nd_Corner = new SKPoint ( Face_2nd.X - CornerArcRadius, Face_4th.Y );

                Face.ArcTo ( CornerArcRadius, CornerArcRadius, 0, SKPathArcSize.Small, SKPathDirection.Clockwise, Face_2nd_Corner.X, Face_2nd_Corner.Y );
                Face.LineTo ( Face_2nd_Rounded );
                Face.ArcTo ( RadiusRounded_5, RadiusRounded_5, 0, SKPathArcSize.Small, SKPathDirection.Clockwise, Face_1st_Rounded.X, Face_1st_Rounded.Y );
                Face.LineTo ( Face_1st_Corner );
                Face.ArcTo ( CornerArcRadius, CornerArcRadius, 0, SKPathArcSize.Small, SKPathDirection.Clockwise, Face_1st.X, Face_1st.Y );
            }
            else
            {
                // Short and Tall faces get a straight bottom; Rounded faces get the same arc
                // between the rounded ends as in the VeryRounded case.
                Face.LineTo ( Face_4th );
                if ( HalfMoonType == Basic_HalfMoon_Type.Rounded
                    || HalfMoonType == Basic_HalfMoon_Type.VeryRounded )
                {
                    Face.LineTo ( Face_2nd_Rounded );
                    Face.ArcTo ( RadiusRounded_5, RadiusRounded_5, 0, SKPathArcSize.Small, SKPathDirection.Clockwise,
                        Face_1st_Rounded.X, Face_1st_Rounded.Y );
                }
                Face.LineTo ( Face_3rd );
                Face.LineTo ( Face_1st );
            }
            Face.Close ( );


            // Add paths to input
            switch ( FrameType )
            {
                // Only the region chosen by FrameType is appended; the other two first-pass
                // outlines were built only to be disposed.
                default:
                    // Case for Basic_Frame_Type.Outer
                    InputPath.AddPath ( OuterFrame, SKPathAddMode.Append );
                    break;
                case Basic_Frame_Type.Inner:
                    // Case for Basic_Frame_Type.Inner
                    InputPath.AddPath ( InnerFrame, SKPathAddMode.Append );
                    break;
                case Basic_Frame_Type.Face:
                    // Case for Basic_Frame_Type.Face
                    InputPath.AddPath ( Face, SKPathAddMode.Append );
                    // The face outline is added alone, so the hole pass below is skipped.
                    GeneratePathForFrame = false;
                    break;
            }

            //*******************************************************************

            if ( GeneratePathForFrame )
            {
                // The first-pass frame outlines have already been appended, so they are disposed
                // and replaced with empty paths to hold the hole outlines.
                OuterFrame.Dispose ( );
                InnerFrame.Dispose ( );
                OuterFrame = new SKPath ( );
                InnerFrame = new SKPath ( );

                // Generate path for Outer Frame
                OuterFrame.MoveTo ( OuterFrame_3rd );
                // The hole of the outer frame follows OuterFrameInnerRadius, the 3rd and 4th
                // points and the raised bottom corners, so its shape matches the region it
                // surrounds minus the overlap factor.
                OuterFrame.ArcTo ( OuterFrameInnerRadius, OuterFrameInnerRadius, 0, SKPathArcSize.Large, SKPathDirection.Clockwise, OuterFrame_4th.X, OuterFrame_4th.Y );
                if ( HalfMoonType == Basic_HalfMoon_Type.VeryRounded )
                {
                    // Here too the corner radius is the hole's own drop from the arc end to its
                    // raised bottom.
                    float CornerArcRadius = OuterFrame_3rd_Low.Y - OuterFrame_3rd.Y;
                    SKPoint OuterFrame_3rd_Corner = new SKPoint ( OuterFrame_3rd.X + CornerArcRadius, OuterFrame_3rd.Y + CornerArcRadius );
                    SKPoint OuterFrame_4th_Corner = new SKPoint ( OuterFrame_4th.X - CornerArcRadius, OuterFrame_4th.Y + CornerArcRadius );

                    OuterFrame.ArcTo ( CornerArcRadius, CornerArcRadius, 0, SKPathArcSize.Small, SKPathDirection.Clockwise, OuterFrame_4th_Corner.X, OuterFrame_4th_Corner.Y );
                    OuterFrame.ArcTo ( RoundedRectStraightLineLength * 8, RoundedRectStraightLineLength * 8, 0, SKPathArcSize.Small, SKPathDirection.Clockwise, OuterFrame_3rd_Corner.X, OuterFrame_3rd_Corner.Y );
                    OuterFrame.ArcTo ( CornerArcRadius, CornerArcRadius, 0, SKPathArcSize.Small, SKPathDirection.Clockwise, OuterFrame_3rd.X, OuterFrame_3rd.Y );
                }
                else
                {
                    OuterFrame.LineTo ( OuterFrame_4th_Low );
                    if ( HalfMoonType == Basic_HalfMoon_Type.Rounded )
                    {
                        // The Rounded hole bottom runs between the outer frame's rounded low ends
                        // with radius 2, which lines up with the start of the inner frame's
                        // rounded bottom.
                        OuterFrame.LineTo ( OuterFrame_2nd_Rounded_Low );
                        OuterFrame.ArcTo ( RadiusRounded_2, RadiusRounded_2, 0, SKPathArcSize.Small, SKPathDirection.Clockwise,
                            OuterFrame_1st_Rounded_Low.X, OuterFrame_1st_Rounded_Low.Y );
                    }
                    OuterFrame.LineTo ( OuterFrame_3rd_Low );
                    OuterFrame.LineTo ( OuterFrame_3rd );
                }
                OuterFrame.Close ( );

                // Generate path for Inner Frame
                InnerFrame.MoveTo ( InnerFrame_3rd );
                // The inner frame's hole uses InnerFrameInnerRadius. In its VeryRounded branch the
                // corners sit on the raised bottom and the middle follows the same rounded ends
                // and radius 4 as the face's bottom.
                InnerFrame.ArcTo ( InnerFrameInnerRadius, InnerFrameInnerRadius, 0, SKPathArcSize.Large, SKPathDirection.Clockwise, InnerFrame_4th.X, InnerFrame_4th.Y );
                if ( HalfMoonType == Basic_HalfMoon_Type.VeryRounded )
                {
                    float CornerArcRadius = InnerFrame_3rd_Low.Y - InnerFrame_3rd.Y;
                    SKPoint InnerFrame_3rd_Corner = new SKPoint ( InnerFrame_3rd.X + CornerArcRadius, InnerFrame_3rd_Low.Y );
                    SKPoint InnerFrame_4th_Corner = new SKPoint ( InnerFrame_4th.X - CornerArcRadius, InnerFrame_4th_Low.Y );

                    InnerFrame.ArcTo ( CornerArcRadius, CornerArcRadius, 0, SKPathArcSize.Small, SKPathDirection.Clockwise, InnerFrame_4th_Corner.X, InnerFrame_4th_Corner.Y );
                    InnerFrame.LineTo ( InnerFrame_2nd_Rounded_Low );
                    InnerFrame.ArcTo ( RadiusRounded_4, RadiusRounded_4, 0, SKPathArcSize.Small, SKPathDirection.Clockwise, InnerFrame_1st_Rounded_Low.X, InnerFrame_1st_Rounded_Low.Y );
                    InnerFrame.LineTo ( InnerFrame_3rd_Corner );
                    InnerFrame.ArcTo ( CornerArcRadius, CornerArcRadius, 0, SKPathArcSize.Small, SKPathDirection.Clockwise, InnerFrame_3rd.X, InnerFrame_3rd.Y );
                }
                else
                {
                    InnerFrame.LineTo ( InnerFrame_4th_Low );
                    if ( HalfMoonType == Basic_HalfMoon_Type.Rounded )
                    {
                        InnerFrame.LineTo ( InnerFrame_2nd_Rounded_Low );
                        InnerFrame.ArcTo ( RadiusRounded_4, RadiusRounded_4, 0, SKPathArcSize.Small, SKPathDirection.Clockwise,
                            InnerFrame_1st_Rounded_Low.X, InnerFrame_1st_Rounded_Low.Y );
                    }
                    InnerFrame.LineTo ( InnerFrame_3rd_Low );
                    InnerFrame.LineTo ( InnerFrame_3rd );
                }
                InnerFrame.Close ( );


                // The hole is added in reverse so it winds against the outline added above; under
                // Skia's winding or even-odd fill the area between the two contours is filled and
                // the inside is left empty, which turns the frame into a ring.
                switch ( FrameType )
                {
                    default:
                        // Case for Basic_Frame_Type.Outer
                        InputPath.AddPathReverse ( OuterFrame );
                        break;
                    case Basic_Frame_Type.Inner:
                        // Case for Basic_Frame_Type.Inner
                        InputPath.AddPathReverse ( InnerFrame );
                        break;
                    case Basic_Frame_Type.Face:
                        break;
                }
            }
            // The paths disposed here are the second-pass holes when that pass ran, otherwise the
            // first-pass outlines; the face outline is disposed in every case.
            OuterFrame.Dispose ( );
            InnerFrame.Dispose ( );
            Face.Dispose ( );
        }
    }
}
