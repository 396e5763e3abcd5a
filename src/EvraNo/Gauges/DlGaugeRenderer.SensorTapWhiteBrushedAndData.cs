/*
 * Draws the flat and white-brushed looks of a radial sensor gauge on a SkiaSharp canvas, and
 * declares the runtime data holders that the drawing reads. The white-brushed background method
 * first calls GaugeView_CalculateRuntimeData and TickHelper_CalculateRadialTicks. It then paints
 * the frame rings, face, color bands, ticks, LCD and titles from back to front. The foreground
 * method then paints the markers, the pointer with its mount, and the LCD text over them. Each
 * frame ring is two concentric circles wound in opposite directions, rotated by the
 * Frame_Direction option and filled with the theme paint for its layer. Nested classes hold
 * per-gauge geometry, tick and label lists, and nice-number spacing, and a Fraction struct stores
 * a sign, whole part, numerator and denominator.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using SkiaSharp;
using Newtonsoft.Json;

using EvraNo;
using EvraNo.Graphics;
using EvraNo.Common;


namespace EvraNo.Gauges
{
    /// <summary>
    /// Class for drawing/rendering a gauge.
    /// </summary>
    public partial class DlGaugeRenderer : DlGraphicsRenderer
    {
        //***************************************************************************
        //* ATTRIBUTES
        //***************************************************************************

        // Scale, convert pixels into Dp
        // ---------------------------------------------------------
        public static readonly float GaugeViewSizeModifier = 35 * (float)DlGraphicsHelper.GetDisplayDensity();


        // Optional value for controlling 'overlap' of the various frame/bezel rings (e.g. slope).  
        // ---------------------------------------------------------
        public static readonly float GaugeViewOverlapFactor = 0.01f;


        //***************************************************************************
        //* SENSOR TAP.. Flat Style
        //***************************************************************************


        //**========================================================================
        //*  FLAT STYLE
        //**========================================================================

        protected internal void SensorTap_SimpleFlat_RenderOuterFrame(DlGraphicsPaintInfo paintInfo)
        {
            // Does nothing when bDrawOuterFrame is false; otherwise it builds the outer bezel ring
            // around GaugeCenterPoint and paints it with the OuterFrame theme paint.
            if ( _GaugeRuntimeData.bDrawOuterFrame)
            {
                // Save and the matching Restore below bracket the paint call, so any canvas state
                // changed while painting is put back before the next layer is drawn.
                paintInfo.Canvas.Save();

                var outerFramePath = new SKPath();
                var outerBezelInnerRect = new SKRect();
                var outerBezelOuterRect = new SKRect();

                // Square box around the inner bezel circle, center plus or minus the radius; for
                // example, center (100,100) and radius 80 give left/top 20 and right/bottom 180.
                outerBezelInnerRect.Left = _GaugeRuntimeData.GaugeCenterPoint.X - _GaugeRuntimeData.OuterBezel_InnerRadius;
                outerBezelInnerRect.Top = _GaugeRuntimeData.GaugeCenterPoint.Y - _GaugeRuntimeData.OuterBezel_InnerRadius;
                outerBezelInnerRect.Right = _GaugeRuntimeData.GaugeCenterPoint.X + _GaugeRuntimeData.OuterBezel_InnerRadius;
                outerBezelInnerRect.Bottom = _GaugeRuntimeData.GaugeCenterPoint.Y + _GaugeRuntimeData.OuterBezel_InnerRadius;

                // The outer box has the same midpoint as GaugeCenterPoint, and that midpoint
                // becomes the rotation pivot below.
                outerBezelOuterRect.Left = _GaugeRuntimeData.GaugeCenterPoint.X - _GaugeRuntimeData.OuterBezel_OuterRadius;
                outerBezelOuterRect.Top = _GaugeRuntimeData.GaugeCenterPoint.Y - _GaugeRuntimeData.OuterBezel_OuterRadius;
                outerBezelOuterRect.Right = _GaugeRuntimeData.GaugeCenterPoint.X + _GaugeRuntimeData.OuterBezel_OuterRadius;
                outerBezelOuterRect.Bottom = _GaugeRuntimeData.GaugeCenterPoint.Y + _GaugeRuntimeData.OuterBezel_OuterRadius;

                // Only a default branch exists, so every DialFrameType produces the same
                // two-circle ring.
                switch (_GaugeRuntimeData.DialFrameType)
                {
                    default:
                        // Draw Layout.OuterFrame ring
                        outerFramePath.AddCircle(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y, _GaugeRuntimeData.OuterBezel_OuterRadius, SKPathDirection.Clockwise);
                        // This circle is wound counterclockwise against the clockwise outer one,
                        // so under Skia's default non-zero fill the inner disc cancels out and
                        // only the band between OuterBezel_InnerRadius and OuterBezel_OuterRadius
                        // is filled.
                        outerFramePath.AddCircle(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y, _GaugeRuntimeData.OuterBezel_InnerRadius, SKPathDirection.CounterClockwise);
                        break;
                }

                // The option object is unboxed as DlGaugeOptionFrameDirection and then cast to
                // int, which is used as a rotation in degrees; a stored object of another type
                // makes the unbox throw.
                var frameDirection = (int)(DlGaugeOptionFrameDirection)GaugeOptions.GetOptionValueObject(DlGaugeOption.Frame_Direction);
                // The pivot is the ring's own center, so the rotation moves where each circle's
                // contour starts without changing the area it covers.
                outerFramePath.Transform(SKMatrix.CreateRotationDegrees(frameDirection, outerBezelOuterRect.MidX, outerBezelOuterRect.MidY));

                // GetGaugePaint selects the theme paint for this layer, and RenderPaint draws the
                // finished path with it through paintInfo.
                _GaugeSettings.GetGaugePaint(DlThemePaint.OuterFrame).RenderPaint(paintInfo, outerFramePath);

                paintInfo.Canvas.Restore();
            }
        }

        // These are identical just wrap base class version..
        protected internal void SensorTap_SimpleFlat_RenderRadialMarkers(DlGraphicsPaintInfo paintInfo)
        {
            // The flat style draws its markers with the shared Basic routine, unchanged.
            Basic_RenderRadialMarkers(paintInfo);
        }


        /// <summary>
        /// Draws the pointer at the angle for _PrimaryValue and then the mount, so the mount's
        /// circles cover the pointer's inner end.
        /// </summary>
        protected internal void SensorTap_SimpleFlat_RenderRadialPointerAndMount(DlGraphicsPaintInfo paintInfo)
        {
            DlPointerType pointerType = (DlPointerType)GaugeOptions.GetOptionValueObject(DlGaugeOption.Pointer_Type);

            // DlPointerGetRadialAngleDegreesForValue turns the current primary value into the
            // rotation angle; the radii and width come from _GaugeRuntimeData.
            SensorTap_SimpleFlat_RenderRadialPointer(paintInfo, _GaugeRuntimeData.PointerOuterRadius, _GaugeRuntimeData.PointerInnerRadius, DlPointerGetRadialAngleDegreesForValue(_PrimaryValue.Value), _GaugeRuntimeData.PointerWidth);

            // Must follow the pointer call; if it came first, the pointer would be painted over
            // the mount.
            SensorTap_SimpleFlat_RenderRadialPointerMount(paintInfo);

        } // END *void RenderRadialPointer*


        /// <summary>
        /// Builds the pointer as a four-point shape lying along +X from the dial center, rotates it
        /// to AngleDegrees and fills it with the Pointer paint; nothing is drawn when bDrawPointer
        /// is false.
        /// </summary>
        protected internal void SensorTap_SimpleFlat_RenderRadialPointer(DlGraphicsPaintInfo paintInfo, float OuterRadius, float InnerRadius, float AngleDegrees, float PointerWidth)
        {
            if (_GaugeRuntimeData.bDrawPointer)
            {
                SKPath path = new SKPath();
                // The pivot is DialCenterPoint, not the GaugeCenterPoint used by the frame rings
                // and face.
                SKPoint center = _GaugeRuntimeData.DialCenterPoint;
                // The end at OuterRadius is 0.85 of PointerWidth wide and the end at InnerRadius
                // is the full width; for example, width 10 gives 8.5 at the outer end and 10 at
                // the inner end.
                float @float = 0.85f;
                float num = 1f;

                // Corners in order are outer top, outer bottom, inner bottom, inner top; with
                // center (100,100), OuterRadius 80 and width 10 the first corner is (180, 95.75).
                path.MoveTo(center.X + OuterRadius, center.Y - PointerWidth * @float / 2f);
                path.LineTo(center.X + OuterRadius, center.Y + PointerWidth * @float / 2f);
                path.LineTo(center.X + InnerRadius, center.Y + PointerWidth * num / 2f);
                path.LineTo(center.X + InnerRadius, center.Y - PointerWidth * num / 2f);
                path.Close();
                // In Skia's y-down coordinates a positive angle turns the pointer clockwise on
                // screen about the dial center.
                path.Transform(SKMatrix.CreateRotationDegrees(AngleDegrees, center.X, center.Y));
                _GaugeSettings.GetGaugePaint(DlThemePaint.Pointer).RenderPaint(paintInfo, path);
            }
        } // END *void _RenderPointer*


        /// <summary>
        /// Paints the mount as three concentric layers, each with its own theme paint: the outer
        /// cap ring, then the inner cap ring, then a solid face disc. It is gated by bDrawPointer,
        /// so it hides and shows together with the pointer.
        /// </summary>
        protected internal void SensorTap_SimpleFlat_RenderRadialPointerMount(DlGraphicsPaintInfo paintInfo)
        {
            if (_GaugeRuntimeData.bDrawPointer)
            {
                SKPath path;
                SKPoint center = _GaugeRuntimeData.DialCenterPoint;

                // Each layer starts from a new path, because reusing the previous one would
                // repaint earlier circles with this layer's paint.
                path = new SKPath();
                path.AddCircle(center.X, center.Y, _GaugeRuntimeData.PointerCap_OuterBezel_OuterRadius, SKPathDirection.Clockwise);
                // The counterclockwise inner circle cuts a hole, which leaves a ring between the
                // two PointerCap_OuterBezel radii.
                path.AddCircle(center.X, center.Y, _GaugeRuntimeData.PointerCap_OuterBezel_InnerRadius, SKPathDirection.CounterClockwise);
                _GaugeSettings.GetGaugePaint(DlThemePaint.PointerMountOuterFrame).RenderPaint(paintInfo, path);

                path = new SKPath();
                path.AddCircle(center.X, center.Y, _GaugeRuntimeData.PointerCap_InnerBezel_OuterRadius, SKPathDirection.Clockwise);
                path.AddCircle(center.X, center.Y, _GaugeRuntimeData.PointerCap_InnerBezel_InnerRadius, SKPathDirection.CounterClockwise);
                _GaugeSettings.GetGaugePaint(DlThemePaint.PointerMountInnerFrame).RenderPaint(paintInfo, path);

                path = new SKPath();
                // A single circle with no opposing contour, so the whole disc of
                // PointerCap_FaceRadius is filled.
                path.AddCircle(center.X, center.Y, _GaugeRuntimeData.PointerCap_FaceRadius, SKPathDirection.Clockwise);
                _GaugeSettings.GetGaugePaint(DlThemePaint.PointerMountFace).RenderPaint(paintInfo, path);
            }
        }


        //**========================================================================
        //*
        //*  WHITE BRUSHED STYLE
        //*
        //**========================================================================



        protected internal void RenderGaugeBackground_WhiteBrushed_Dial(DlGraphicsPaintInfo paintInfo)
        {
            // Runs before any drawing; every layer call below reads radii, center points and draw
            // flags from _GaugeRuntimeData, so what this step sets must already be in place.
            GaugeView_CalculateRuntimeData(paintInfo);   // relative base

            // Tick data is worked out here, before the three TickHelper_RenderTicks calls that
            // draw from it.
            TickHelper_CalculateRadialTicks();


            // Layer them in the needed order

            WhiteBrushed_RenderOuterFrame(paintInfo);

            // Custom frames:

            WhiteBrushed_RenderCenterFrame(paintInfo);

            // Each call paints over the ones before it. The face therefore sits above the outer
            // and center frames, and the inner frame ring is drawn over the face where they
            // overlap.
            WhiteBrushed_RenderFace(paintInfo);

            // Drawn after the face so this ring's band stays visible over it.
            WhiteBrushed_RenderInnerFrame(paintInfo);


            // Color bands go above the face and frames but below the ticks, so tick marks stay
            // readable over the bands.
            Basic_RenderRadialColorBands(paintInfo);


            // Each tick size is given the Basic builders for one tick's path, the baseline path
            // and the label path. Small, medium and large are drawn in that order, so large ticks
            // end up on top.
            TickHelper_RenderTicks_Small(paintInfo,
                Basic_SmallTick_GetSingleTickPath,
                Basic_SmallTick_GetTickBaselinePath,
                Basic_SmallTick_GetTickLabelPath);

            // Medium ticks use their own Basic_MediumTick builders, drawn over the small ticks.
            TickHelper_RenderTicks_Medium(paintInfo,
                Basic_MediumTick_GetSingleTickPath,
                Basic_MediumTick_GetTickBaselinePath,
                Basic_MediumTick_GetTickLabelPath);

            // Large ticks come last among the tick sizes.
            TickHelper_RenderTicks_Large(paintInfo,
                Basic_LargeTick_GetSingleTickPath,
                Basic_LargeTick_GetTickBaselinePath,
                Basic_LargeTick_GetTickLabelPath);


            // The frame is painted before the LCD face so the face fills the area inside it; the
            // LCD value text belongs to the foreground method.
            Basic_RenderLcdFrame(paintInfo);
            // Only the empty LCD face is drawn at this stage; its text is added by the foreground
            // method.
            Basic_RenderLcdFace(paintInfo);


            // Title and subtitle are the last background layers, painted over all the rest.
            Basic_RenderTitleText(paintInfo, GaugeSettings.Title);
            Basic_RenderSubtitleText(paintInfo, GaugeSettings.Subtitle);

        }  // END [RenderGaugeBackground_WhiteBrushed_Dial] void





        /// <summary>
        /// Paints the parts drawn over the background: the radial markers, the pointer with its
        /// mount, and the LCD text that GetDisplayStringForDouble makes from _LcdValue.
        /// </summary>
        protected internal void RenderGaugeForeground_WhiteBrushed_Dial(DlGraphicsPaintInfo paintInfo)
        {
            // FOREGROUND
            WhiteBrushed_RenderRadialMarkers(paintInfo);

            // Markers are painted first, so the pointer and mount lie over them.
            WhiteBrushed_RenderRadialPointerAndMount(paintInfo);


            // LCD Text
            Basic_RenderLcdText(paintInfo, GaugeSettings.GetDisplayStringForDouble(_LcdValue.Value, false));

        }  // END [RenderGaugeForeground_WhiteBrushed_Dial] void





        /// <summary>
        /// Fills a disc of FaceRadius at GaugeCenterPoint with the Face paint, but only when
        /// bDrawFace is true.
        /// </summary>
        protected internal void WhiteBrushed_RenderFace(DlGraphicsPaintInfo paintInfo)
        {
            if (_GaugeRuntimeData.bDrawFace)
            {
                var face_path = new SKPath();
                var face_outerRect = new SKRect();
                // Bounding box of the face; only its midpoint is used, as the rotation pivot.
                face_outerRect.Left = _GaugeRuntimeData.GaugeCenterPoint.X - _GaugeRuntimeData.FaceRadius;
                face_outerRect.Top = _GaugeRuntimeData.GaugeCenterPoint.Y - _GaugeRuntimeData.FaceRadius;
                face_outerRect.Right = _GaugeRuntimeData.GaugeCenterPoint.X + _GaugeRuntimeData.FaceRadius;
                face_outerRect.Bottom = _GaugeRuntimeData.GaugeCenterPoint.Y + _GaugeRuntimeData.FaceRadius;

                switch (_GaugeRuntimeData.DialFrameType)
                {
                    // Default and Recessed share one body, so every frame type gets the same plain
                    // circle.
                    default:
                    case DlFrameType.Recessed:
                        {
                            face_path.AddCircle(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y, _GaugeRuntimeData.FaceRadius, SKPathDirection.Clockwise);

                            // The face gets the same Frame_Direction rotation as the rings; for a
                            // circle about its own center this changes only where its contour
                            // starts.
                            var frameDirection = (int)(DlGaugeOptionFrameDirection)GaugeOptions.GetOptionValueObject(DlGaugeOption.Frame_Direction);
                            face_path.Transform(SKMatrix.CreateRotationDegrees(frameDirection, face_outerRect.MidX, face_outerRect.MidY));
                            break;
                        }
                }

                // A single clockwise circle is a solid disc, so the face covers everything drawn
                // under it within FaceRadius.
                _GaugeSettings.GetGaugePaint(DlThemePaint.Face).RenderPaint(paintInfo, face_path);
            }
        }   // END [RenderFace] void





        /// <summary>
        /// Takes the same steps as SensorTap_SimpleFlat_RenderOuterFrame; the two bodies are
        /// separate, so a change to one does not reach the other.
        /// </summary>
        protected internal void WhiteBrushed_RenderOuterFrame(DlGraphicsPaintInfo paintInfo)
        {
            if (_GaugeRuntimeData.bDrawOuterFrame)
            {
                // Save and Restore keep canvas state changed while painting this ring from
                // reaching later layers.
                paintInfo.Canvas.Save();

                var outerFramePath = new SKPath();
                var outerBezelInnerRect = new SKRect();
                var outerBezelOuterRect = new SKRect();

                outerBezelInnerRect.Left = _GaugeRuntimeData.GaugeCenterPoint.X - _GaugeRuntimeData.OuterBezel_InnerRadius;
                outerBezelInnerRect.Top = _GaugeRuntimeData.GaugeCenterPoint.Y - _GaugeRuntimeData.OuterBezel_InnerRadius;
                outerBezelInnerRect.Right = _GaugeRuntimeData.GaugeCenterPoint.X + _GaugeRuntimeData.OuterBezel_InnerRadius;
                outerBezelInnerRect.Bottom = _GaugeRuntimeData.GaugeCenterPoint.Y + _GaugeRuntimeData.OuterBezel_InnerRadius;

                outerBezelOuterRect.Left = _GaugeRuntimeData.GaugeCenterPoint.X - _GaugeRuntimeData.OuterBezel_OuterRadius;
                outerBezelOuterRect.Top = _GaugeRuntimeData.GaugeCenterPoint.Y - _GaugeRuntimeData.OuterBezel_OuterRadius;
                outerBezelOuterRect.Right = _GaugeRuntimeData.GaugeCenterPoint.X + _GaugeRuntimeData.OuterBezel_OuterRadius;
                outerBezelOuterRect.Bottom = _GaugeRuntimeData.GaugeCenterPoint.Y + _GaugeRuntimeData.OuterBezel_OuterRadius;

                switch (_GaugeRuntimeData.DialFrameType)
                {
                    default:
                    // Draw Layout.OuterFrame ring
                    outerFramePath.AddCircle(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y, _GaugeRuntimeData.OuterBezel_OuterRadius, SKPathDirection.Clockwise);
                    outerFramePath.AddCircle(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y, _GaugeRuntimeData.OuterBezel_InnerRadius, SKPathDirection.CounterClockwise);
                    break;
                }

                var frameDirection = (int)(DlGaugeOptionFrameDirection)GaugeOptions.GetOptionValueObject(DlGaugeOption.Frame_Direction);
                // Rotation about the ring's own center by the Frame_Direction value in degrees.
                outerFramePath.Transform(SKMatrix.CreateRotationDegrees(frameDirection, outerBezelOuterRect.MidX, outerBezelOuterRect.MidY));

                _GaugeSettings.GetGaugePaint(DlThemePaint.OuterFrame).RenderPaint(paintInfo, outerFramePath);

                paintInfo.Canvas.Restore();
            }
        }

        /// <summary>
        /// Draws the center bezel ring between CenterBezel_InnerRadius and CenterBezel_OuterRadius
        /// with the CenterFrame paint, gated by bDrawCenterFrame, using the same steps as the outer
        /// frame.
        /// </summary>
        protected internal void WhiteBrushed_RenderCenterFrame(DlGraphicsPaintInfo paintInfo)
        {
            if (_GaugeRuntimeData.bDrawCenterFrame)
            {
                paintInfo.Canvas.Save();

                var centerFramePath = new SKPath();
                var centerBezelInnerRect = new SKRect();
                var centerBezelOuterRect = new SKRect();

                // Square box around the inner bezel circle, center plus or minus
                // CenterBezel_InnerRadius.
                centerBezelInnerRect.Left = _GaugeRuntimeData.GaugeCenterPoint.X - _GaugeRuntimeData.CenterBezel_InnerRadius;
                centerBezelInnerRect.Top = _GaugeRuntimeData.GaugeCenterPoint.Y - _GaugeRuntimeData.CenterBezel_InnerRadius;
                centerBezelInnerRect.Right = _GaugeRuntimeData.GaugeCenterPoint.X + _GaugeRuntimeData.CenterBezel_InnerRadius;
                centerBezelInnerRect.Bottom = _GaugeRuntimeData.GaugeCenterPoint.Y + _GaugeRuntimeData.CenterBezel_InnerRadius;

                centerBezelOuterRect.Left = _GaugeRuntimeData.GaugeCenterPoint.X - _GaugeRuntimeData.CenterBezel_OuterRadius;
                centerBezelOuterRect.Top = _GaugeRuntimeData.GaugeCenterPoint.Y - _GaugeRuntimeData.CenterBezel_OuterRadius;
                centerBezelOuterRect.Right = _GaugeRuntimeData.GaugeCenterPoint.X + _GaugeRuntimeData.CenterBezel_OuterRadius;
                centerBezelOuterRect.Bottom = _GaugeRuntimeData.GaugeCenterPoint.Y + _GaugeRuntimeData.CenterBezel_OuterRadius;

                switch (_GaugeRuntimeData.DialFrameType)
                {
                    default:
                        // Draw center frame ring
                        centerFramePath.AddCircle(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y, _GaugeRuntimeData.CenterBezel_OuterRadius, SKPathDirection.Clockwise);
                        // Opposite winding to the clockwise outer circle, so this disc becomes the
                        // ring's hole.
                        centerFramePath.AddCircle(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y, _GaugeRuntimeData.CenterBezel_InnerRadius, SKPathDirection.CounterClockwise);
                        break;
                }

                var frameDirection = (int)(DlGaugeOptionFrameDirection)GaugeOptions.GetOptionValueObject(DlGaugeOption.Frame_Direction);
                // Rotated about the center box's midpoint, which is GaugeCenterPoint.
                centerFramePath.Transform(SKMatrix.CreateRotationDegrees(frameDirection, centerBezelOuterRect.MidX, centerBezelOuterRect.MidY));

                _GaugeSettings.GetGaugePaint(DlThemePaint.CenterFrame).RenderPaint(paintInfo, centerFramePath);
                paintInfo.Canvas.Restore();
            }
        }


        /// <summary>
        /// Draws the inner bezel ring between the two InnerBezel radii with the InnerFrame paint,
        /// gated by bDrawInnerFrame. It is called after the face, so it sits over the face's edge.
        /// </summary>
        protected internal void WhiteBrushed_RenderInnerFrame(DlGraphicsPaintInfo paintInfo)
        {
            if (_GaugeRuntimeData.bDrawInnerFrame)
            {
                paintInfo.Canvas.Save();

                var innerFramePath = new SKPath();
                var innerBezelInnerRect = new SKRect();
                var innerBezelOuterRect = new SKRect();

                innerBezelInnerRect.Left = _GaugeRuntimeData.GaugeCenterPoint.X - _GaugeRuntimeData.InnerBezel_InnerRadius;
                innerBezelInnerRect.Top = _GaugeRuntimeData.GaugeCenterPoint.Y - _GaugeRuntimeData.InnerBezel_InnerRadius;
                innerBezelInnerRect.Right = _GaugeRuntimeData.GaugeCenterPoint.X + _GaugeRuntimeData.InnerBezel_InnerRadius;
                innerBezelInnerRect.Bottom = _GaugeRuntimeData.GaugeCenterPoint.Y + _GaugeRuntimeData.InnerBezel_InnerRadius;

                innerBezelOuterRect.Left = _GaugeRuntimeData.GaugeCenterPoint.X - _GaugeRuntimeData.InnerBezel_OuterRadius;
                innerBezelOuterRect.Top = _GaugeRuntimeData.GaugeCenterPoint.Y - _GaugeRuntimeData.InnerBezel_OuterRadius;
                innerBezelOuterRect.Right = _GaugeRuntimeData.GaugeCenterPoint.X + _GaugeRuntimeData.InnerBezel_OuterRadius;
                innerBezelOuterRect.Bottom = _GaugeRuntimeData.GaugeCenterPoint.Y + _GaugeRuntimeData.InnerBezel_OuterRadius;

                switch (_GaugeRuntimeData.DialFrameType)
                {
                    default:
                        // Draw inner frame ring
                        innerFramePath.AddCircle(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y, _GaugeRuntimeData.InnerBezel_OuterRadius, SKPathDirection.Clockwise);
                        // Counterclockwise winding cuts out the middle, which leaves a band
                        // instead of a filled disc.
                        innerFramePath.AddCircle(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y, _GaugeRuntimeData.InnerBezel_InnerRadius, SKPathDirection.CounterClockwise);
                        break;
                }

                var frameDirection = (int)(DlGaugeOptionFrameDirection)GaugeOptions.GetOptionValueObject(DlGaugeOption.Frame_Direction);
                // Rotated about GaugeCenterPoint by the same Frame_Direction angle as the other
                // rings, so all rings start their contours at one angle.
                innerFramePath.Transform(SKMatrix.CreateRotationDegrees(frameDirection, innerBezelOuterRect.MidX, innerBezelOuterRect.MidY));

                _GaugeSettings.GetGaugePaint(DlThemePaint.InnerFrame).RenderPaint(paintInfo, innerFramePath);
                paintInfo.Canvas.Restore();
            }
        }

        /// <summary>
        /// The white-brushed style draws its markers with the shared Basic routine, unchanged.
        /// </summary>
        protected internal void WhiteBrushed_RenderRadialMarkers(DlGraphicsPaintInfo paintInfo)
        {
            Basic_RenderRadialMarkers(paintInfo);
        }


        /// <summary>
        /// Draws a blurred trail from the angle of _PrimaryBlurValue to the angle of _PrimaryValue,
        /// then the solid pointer and mount over it. For example, if the blur value is 40 and the
        /// primary value is 60, the trail spans both angles; on the next call with no change, both
        /// angles are the same.
        /// </summary>
        protected internal void WhiteBrushed_RenderRadialPointerAndMount(DlGraphicsPaintInfo paintInfo)
        {
            DlPointerType pointerType = (DlPointerType)GaugeOptions.GetOptionValueObject(DlGaugeOption.Pointer_Type);
            float angleDegrees = DlPointerGetRadialAngleDegreesForValue(_PrimaryValue.Value);
            // Both angles are read before the assignment below; if the assignment came first, the
            // blur angle would always equal the current angle and no trail would show.
            float angleDegreesBlur = DlPointerGetRadialAngleDegreesForValue(_PrimaryBlurValue.Value);


            // Stores the current value as the blur starting point for the next call of this
            // method.
            _PrimaryBlurValue.Value = _PrimaryValue.Value;
            // The blur is painted first, so the solid pointer and mount cover it.
            Basic_RenderRadialPointerMultiBlur(paintInfo, _GaugeRuntimeData.PointerOuterRadius, _GaugeRuntimeData.PointerInnerRadius, angleDegreesBlur, angleDegrees, _GaugeRuntimeData.PointerWidth);
            // Recomputes the same angle already held in angleDegrees, from the same _PrimaryValue.
            WhiteBrushed_RenderRadialPointer(paintInfo, _GaugeRuntimeData.PointerOuterRadius, _GaugeRuntimeData.PointerInnerRadius, DlPointerGetRadialAngleDegreesForValue(_PrimaryValue.Value), _GaugeRuntimeData.PointerWidth);
            WhiteBrushed_RenderRadialPointerMount(paintInfo);

        } // END *void RenderRadialPointer*




        /// <summary>
        /// Same trapezoid as the flat pointer: 0.85 of PointerWidth at OuterRadius and full width
        /// at InnerRadius, rotated about DialCenterPoint and gated by bDrawPointer.
        /// </summary>
        protected internal void WhiteBrushed_RenderRadialPointer(DlGraphicsPaintInfo paintInfo, float OuterRadius, float InnerRadius, float AngleDegrees, float PointerWidth)
        {
            if (_GaugeRuntimeData.bDrawPointer)
            {
                SKPath path = new SKPath();
                SKPoint center = _GaugeRuntimeData.DialCenterPoint;
                float @float = 0.85f;
                float num = 1f;

                // With center (100,100), OuterRadius 80 and width 10, this first corner is (180,
                // 95.75).
                path.MoveTo(center.X + OuterRadius, center.Y - PointerWidth * @float / 2f);
                path.LineTo(center.X + OuterRadius, center.Y + PointerWidth * @float / 2f);
                path.LineTo(center.X + InnerRadius, center.Y + PointerWidth * num / 2f);
                path.LineTo(center.X + InnerRadius, center.Y - PointerWidth * num / 2f);
                path.Close();
                // Positive angles turn clockwise on screen in Skia's y-down space.
                path.Transform(SKMatrix.CreateRotationDegrees(AngleDegrees, center.X, center.Y));
                _GaugeSettings.GetGaugePaint(DlThemePaint.Pointer).RenderPaint(paintInfo, path);
            }
        } // END *void _RenderPointer*




        /// <summary>
        /// Same three-layer mount as the flat style: the outer cap ring, then the inner cap ring,
        /// then the face disc, each with its own paint.
        /// </summary>
        protected internal void WhiteBrushed_RenderRadialPointerMount(DlGraphicsPaintInfo paintInfo)
        {
            if (_GaugeRuntimeData.bDrawPointer)
            {
                SKPath path;
                SKPoint center = _GaugeRuntimeData.DialCenterPoint;

                path = new SKPath();
                path.AddCircle(center.X, center.Y, _GaugeRuntimeData.PointerCap_OuterBezel_OuterRadius, SKPathDirection.Clockwise);
                // The counterclockwise circle cuts the hole that turns this layer into a ring.
                path.AddCircle(center.X, center.Y, _GaugeRuntimeData.PointerCap_OuterBezel_InnerRadius, SKPathDirection.CounterClockwise);
                _GaugeSettings.GetGaugePaint(DlThemePaint.PointerMountOuterFrame).RenderPaint(paintInfo, path);

                path = new SKPath();
                path.AddCircle(center.X, center.Y, _GaugeRuntimeData.PointerCap_InnerBezel_OuterRadius, SKPathDirection.Clockwise);
                path.AddCircle(center.X, center.Y, _GaugeRuntimeData.PointerCap_InnerBezel_InnerRadius, SKPathDirection.CounterClockwise);
                _GaugeSettings.GetGaugePaint(DlThemePaint.PointerMountInnerFrame).RenderPaint(paintInfo, path);

                path = new SKPath();
                // A lone circle gives a solid disc that covers the middle of both rings.
                path.AddCircle(center.X, center.Y, _GaugeRuntimeData.PointerCap_FaceRadius, SKPathDirection.Clockwise);
                _GaugeSettings.GetGaugePaint(DlThemePaint.PointerMountFace).RenderPaint(paintInfo, path);

            }
        }


        // ------------------  SUPPORTING CLASSES  ----------------------------

        protected internal class DlGaugeRuntimeData
        {
            /// <summary>
            /// The title font and text options objects are created per instance, so each gauge's
            /// runtime data has its own.
            /// </summary>
            public bool bDrawTitle = true;
            public DlGraphicsFontInfo TitleTextFontInfo = new DlGraphicsFontInfo();
            public DlTextOptions TitleTextOptions = new DlTextOptions();
            public bool bDrawSubtitle = true;
            public DlGraphicsFontInfo SubtitleTextFontInfo = new DlGraphicsFontInfo();
            public DlTextOptions SubtitleTextOptions = new DlTextOptions();

            /// <summary>
            /// Gauge bounds and center; GaugeCenterPoint is the center of every frame ring and the
            /// face drawn here.
            /// </summary>
            public SKRect GaugeRect;
            public SKPoint GaugeCenterPoint;
            public float GaugeWidth;
            public float GaugeHeight;
            public float GaugeSize;
            public float GaugeRadius;
            public SKPoint TitlePosition;
            public SKPoint SubtitlePosition;

            /// <summary>
            /// DialCenterPoint is the pivot for the pointer and mount and is kept separately from
            /// GaugeCenterPoint.
            /// </summary>
            public float DialStartAngleDegrees;
            public float DialSweepDegrees;
            /// <summary>
            /// Read by every frame and face switch here, each of which draws the same circles for
            /// every value.
            /// </summary>
            public DlFrameType DialFrameType;
            public float DialFrameCornerRadius;
            public SKPoint DialCenterPoint;

            /// <summary>
            /// For each ring, a draw flag plus a pair of radii; the band filled lies between the
            /// two radii.
            /// </summary>
            public bool bDrawOuterFrame = true;
            public float OuterFrame_Size;
            public float OuterBezel_OuterRadius;
            public float OuterBezel_InnerRadius;

            public bool bDrawCenterFrame = true;
            public float CenterFrame_Size;
            public float CenterBezel_OuterRadius;
            public float CenterBezel_InnerRadius;

            public bool bDrawInnerFrame = true;
            public float InnerFrame_Size;
            public float InnerBezel_OuterRadius;
            public float InnerBezel_InnerRadius;

            /// <summary>
            /// Disc radius of the face, centered on GaugeCenterPoint.
            /// </summary>
            public bool bDrawFace = true;
            public float FaceRadius;

            /// <summary>
            /// Tick settings and computed tick data are allocated with the runtime data, so they
            /// start non-null.
            /// </summary>
            public DlTickMarkSettings TickSettings = new DlTickMarkSettings();
            public DlTickMarkRuntimeData tickMarkData = new DlTickMarkRuntimeData();

            /// <summary>
            /// Pointer radii are measured from DialCenterPoint along the pointer's axis, and
            /// PointerWidth is measured across it.
            /// </summary>
            public float PointerOuterRadius;
            public float PointerInnerRadius;
            public float PointerWidth;
            public float PointerCap_Radius;
            /// <summary>
            /// The cap radii give the mount's two rings and its face disc, each around
            /// DialCenterPoint.
            /// </summary>
            public float PointerCap_OuterBezel_OuterRadius;
            public float PointerCap_OuterBezel_InnerRadius;
            public float PointerCap_InnerBezel_OuterRadius;
            public float PointerCap_InnerBezel_InnerRadius;
            public float PointerCap_FaceRadius;
            /// <summary>
            /// Gates both the pointer and its mount.
            /// </summary>
            public bool bDrawPointer = true;

            /// <summary>
            /// Flags, rectangles and text settings for the LCD frame, face and value text.
            /// </summary>
            public bool bDrawLcd = true;
            public bool bDrawLcdFrame = true;
            public SKRect LcdRect;
            public float LcdCornerRadius;
            public float LcdFrameThickness;
            public DlGraphicsFontInfo LcdTextFontInfo = new DlGraphicsFontInfo();
            public DlTextOptions LcdTextOptions = new DlTextOptions();
            public SKRect LcdTextRect;
        }  // end [DlGaugeRuntimeData] public class


        // Two different ways to manage tick mark data...

        protected internal class DlTickMarkRuntimeData
        {
            /// <summary>
            /// These have no initializer, so they stay null until assigned.
            /// </summary>
            public DlTickNiceNumberData LargeTickNumberData;
            public DlTickNiceNumberData MediumTickNumberData;
            public DlTickNiceNumberData SmallTickNumberData;

            /// <summary>
            /// Large ticks use a single set, while medium and small ticks keep a list of sets.
            /// </summary>
            public DlTickMarkDataSet LargeTickDataSet = new DlTickMarkDataSet();
            public List<DlTickMarkDataSet> MediumTickDataSet = new List<DlTickMarkDataSet>();
            public List<DlTickMarkDataSet> SmallTickDataSet = new List<DlTickMarkDataSet>();
        }

        /// <summary>
        /// Holds the start and end of one tick line and an optional baseline point.
        /// </summary>
        protected internal class DlTickMarkItemData
        {
            public SKPoint StartPoint;
            public SKPoint EndPoint;
            public SKPoint BaselinePoint;

            public DlTickMarkItemData(SKPoint startPoint, SKPoint endPoint, SKPoint baselinePoint)
            {
                StartPoint = startPoint;
                EndPoint = endPoint;
                BaselinePoint = baselinePoint;
            }

            /// <summary>
            /// Leaves BaselinePoint at the default SKPoint, (0,0).
            /// </summary>
            public DlTickMarkItemData(SKPoint startPoint, SKPoint endPoint)
            {
                StartPoint = startPoint;
                EndPoint = endPoint;
            }
        }

        /// <summary>
        /// Holds one tick label's text, its numeric value, its tick angle, and one or two
        /// positions.
        /// </summary>
        protected internal class DlTickLabelItemData
        {
            public string LabelStringValue = "";
            public SKPoint LabelPoint;
            public SKPoint LabelPointOtherSide;
            public double LabelNumberValue;
            public float TickAngleDegrees;

            /// <summary>
            /// Leaves LabelPointOtherSide at the default SKPoint, (0,0).
            /// </summary>
            public DlTickLabelItemData(SKPoint labelPoint, string labelStringValue, double labelNumberValue, float tickAngleDegrees)
            {
                LabelPoint = labelPoint;
                LabelStringValue = labelStringValue;
                LabelNumberValue = labelNumberValue;
                TickAngleDegrees = tickAngleDegrees;
            }

            public DlTickLabelItemData(SKPoint labelPoint, SKPoint labelPointOtherSide, string labelStringValue, double labelNumberValue, float tickAngleDegrees)
            {
                LabelPoint = labelPoint;
                LabelPointOtherSide = labelPointOtherSide;
                LabelStringValue = labelStringValue;
                LabelNumberValue = labelNumberValue;
                TickAngleDegrees = tickAngleDegrees;
            }
        }

        /// <summary>
        /// Tick spacing, rounded range ends, digit count and offset for one tick size.
        /// </summary>
        protected internal class DlTickNiceNumberData
        {
            public double Spacing;
            public double NiceMin;
            public double NiceMax;
            public int DigitsNeeded;
            public double TickValueOffset;

            /// <summary>
            /// Returns false when Spacing is zero or when Spacing, NiceMin or NiceMax is NaN or
            /// infinite after conversion to float. A finite double beyond float range, such as
            /// 1e39, becomes infinity in that conversion and is rejected. A negative spacing is
            /// accepted, and DigitsNeeded and TickValueOffset are not checked.
            /// </summary>
            public bool IsNiceNumberDataValid()
            {
                if (Spacing == 0 || float.IsNaN((float)Spacing) || float.IsNegativeInfinity((float)Spacing) || float.IsPositiveInfinity((float)Spacing) ||
                    float.IsNaN((float)NiceMin) || float.IsNegativeInfinity((float)NiceMin) || float.IsPositiveInfinity((float)NiceMin) ||
                    float.IsNaN((float)NiceMax) || float.IsNegativeInfinity((float)NiceMax) || float.IsPositiveInfinity((float)NiceMax)
                )
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Wraps one tick data set, created non-null.
        /// </summary>
        protected internal class DlTickMarkBaselineData
        {
            public DlTickMarkDataSet tickMarkDataSet = new DlTickMarkDataSet();
        }

        /// <summary>
        /// Ticks and labels are kept in two separate lists, and nothing here ties their counts
        /// together.
        /// </summary>
        protected internal class DlTickMarkDataSet
        {
            public List<DlTickMarkItemData> TickList = new List<DlTickMarkItemData>();
            public List<DlTickLabelItemData> LabelList = new List<DlTickLabelItemData>();
        }


        protected internal partial struct Fraction
        {
            /// <summary>
            /// Gives a positive sign with no minus character and a zero whole part.
            /// </summary>
            public Fraction(int n, int d)
            {
                Sign = 1;
                SignChar = "";
                WholeNumber = 0;
                Numerator = n;
                Denominator = d;
            }

            /// <summary>
            /// Any negative s sets SignChar to a minus sign; zero or a positive s leaves it without
            /// one.
            /// </summary>
            public Fraction(int s, int w, int n, int d)
            {
                Sign = s;
                if (Sign < 0) SignChar = "-"; else SignChar = "";
                WholeNumber = w;
                Numerator = n;
                Denominator = d;
            }

            /// <summary>
            /// Private setters mean only the struct's own members can change these after
            /// construction.
            /// </summary>
            public int Sign { get; private set; }
            public string SignChar { get; private set; }
            public int WholeNumber { get; private set; }
            public int Numerator { get; private set; }

            /// <summary>
            /// Superscript and subscript digit characters and the fraction slash, for writing
            /// fractions such as ¹⁄₂.
            /// </summary>
            const string superscriptZero = "⁰";
            const string superscriptOne = "¹";
            const string superscriptTwo = "²";
            const string superscriptThree = "³";
            const string superscriptFour = "⁴";
            const string superscriptFive = "⁵";
            const string superscriptSix = "⁶";
            const string superscriptSeven = "⁷";
            const string superscriptEight = "⁸";
            const string superscriptNine = "⁹";
            const string subscriptZero = "₀";
            const string subscriptOne = "₁";
            const string subscriptTwo = "₂";
            const string subscriptThree = "₃";
            const string subscriptFour = "₄";
            const string subscriptFive = "₅";
            const string subscriptSix = "₆";
            const string subscriptSeven = "₇";
            const string subscriptEight = "₈";
            const string subscriptNine = "₉";
            const string fractionalSlash = "⁄";
        }  // END struct [Fraction]

    } // end [DlGaugeRenderer] public partial class
} //end [EvraNo.Gauges] namespace
