/*
 * Draws the radial-gauge layers that sit over the dial: value markers, the LCD frame, face and
 * text, the pointer with its motion-blur ghosts, and the pointer mount. It also builds frame
 * outlines, rivet holes and top-right wedge shapes. Each drawing method builds an SKPath from the
 * shared _GaugeRuntimeData geometry, rotates it about the dial centre where needed, and hands it
 * to a theme paint from _GaugeSettings, which draws it onto paintInfo. Rings and cut-outs are
 * contours wound in opposite directions, so Skia's default winding fill leaves the inner contour
 * empty. The frame builders only append contours to a path the caller supplies and draw nothing
 * themselves. The pointer code carries state between frames in _PrimaryBlurValue, which holds the
 * value drawn last so the next frame can size its blur trail.
 */
using System;
using System.Linq;
using EvraNo.Graphics;
using EvraNo.Graphics.Helper;
using EvraNo.Common;
using SkiaSharp;

namespace EvraNo.Gauges
{
    public partial class DlGaugeRenderer : DlGraphicsRenderer
    {
        /// <summary>
        /// Markers are drawn from index 2 down to 0, each with its own theme paint, so Marker1 is
        /// painted last and sits on top wherever markers overlap.
        /// </summary>
        protected internal void Basic_RenderRadialMarkers(DlGraphicsPaintInfo paintInfo)
        {
            Basic_RenderSingleRadialMarker(paintInfo, _GaugeRuntimeData.DialStartAngleDegrees, _GaugeRuntimeData.DialSweepDegrees, _GaugeRuntimeData.TickSettings, _GaugeRuntimeData.tickMarkData, GaugeSettings.Markers[2], _GaugeSettings.GetGaugePaint(DlThemePaint.Marker3));
            Basic_RenderSingleRadialMarker(paintInfo, _GaugeRuntimeData.DialStartAngleDegrees, _GaugeRuntimeData.DialSweepDegrees, _GaugeRuntimeData.TickSettings, _GaugeRuntimeData.tickMarkData, GaugeSettings.Markers[1], _GaugeSettings.GetGaugePaint(DlThemePaint.Marker2));
            Basic_RenderSingleRadialMarker(paintInfo, _GaugeRuntimeData.DialStartAngleDegrees, _GaugeRuntimeData.DialSweepDegrees, _GaugeRuntimeData.TickSettings, _GaugeRuntimeData.tickMarkData, GaugeSettings.Markers[0], _GaugeSettings.GetGaugePaint(DlThemePaint.Marker1));
        }

        /// <summary>
        /// Draws one marker at the dial angle of Marker.Value; a disabled marker draws nothing. The
        /// start angle, sweep and tick data go to GetAngleForValueFromLargeTickData, so the marker
        /// sits on the same angular scale as the large ticks.
        /// </summary>
        protected internal void Basic_RenderSingleRadialMarker(DlGraphicsPaintInfo paintInfo, float StartAngleDegrees, float SweepDegrees, DlTickMarkSettings TickSettings, DlTickMarkRuntimeData tickMarkData, DlMarkerInfo Marker, DlPaint MarkerPaint)
        {
            // Render Limit Markers
            if (Marker.Enabled)
            {
                float RadialMarkerDrawAngle = 0f;
                // Offset and size are multiplied by display density, while LargeTickRadius is used
                // as stored. Example: LargeTickLength 10, ScaleFactor 1.5 and density 2 give
                // ScaledMarkerSize 30.
                float ScaledMarkerOffset = Marker.Offset * (float)DlGraphicsHelper.GetDisplayDensity();
                float ScaledMarkerSize = TickSettings.LargeTickLength * Marker.ScaleFactor * (float)DlGraphicsHelper.GetDisplayDensity();
                // Height equals size, so each triangle is as deep radially as it is wide across,
                // e.g. 30 by 30.
                float ScaledMarkerHeight = ScaledMarkerSize;
                SKPath MarkerPath = new SKPath();
                SKPoint MarkerCenterPoint = _GaugeRuntimeData.DialCenterPoint;

                // Every shape is built lying along +X at LargeTickRadius plus the offset from the
                // dial centre, then rotated to the angle of the marker's value.
                switch (Marker.Type)
                {
                    // Type1 puts the apex at LargeTickRadius plus offset and the base
                    // ScaledMarkerHeight closer to the centre, so the triangle points outward.
                    case DlMarkerType.Type1:
                        RadialMarkerDrawAngle = GetAngleForValueFromLargeTickData(Marker.Value, StartAngleDegrees, SweepDegrees, tickMarkData);
                        MarkerPath.MoveTo(MarkerCenterPoint.X + TickSettings.LargeTickRadius + ScaledMarkerOffset, MarkerCenterPoint.Y);
                        MarkerPath.LineTo(MarkerCenterPoint.X + TickSettings.LargeTickRadius + ScaledMarkerOffset - ScaledMarkerHeight, MarkerCenterPoint.Y - ScaledMarkerSize / 2f);
                        MarkerPath.LineTo(MarkerCenterPoint.X + TickSettings.LargeTickRadius + ScaledMarkerOffset - ScaledMarkerHeight, MarkerCenterPoint.Y + ScaledMarkerSize / 2f);
                        MarkerPath.Close();
                        break;
                    // Type2 keeps the same apex but puts the base further out, so the triangle
                    // points toward the centre.
                    case DlMarkerType.Type2:
                        RadialMarkerDrawAngle = GetAngleForValueFromLargeTickData(Marker.Value, StartAngleDegrees, SweepDegrees, tickMarkData);
                        MarkerPath.MoveTo(MarkerCenterPoint.X + TickSettings.LargeTickRadius + ScaledMarkerOffset, MarkerCenterPoint.Y);
                        MarkerPath.LineTo(MarkerCenterPoint.X + TickSettings.LargeTickRadius + ScaledMarkerOffset + ScaledMarkerHeight, MarkerCenterPoint.Y - ScaledMarkerSize / 2f);
                        MarkerPath.LineTo(MarkerCenterPoint.X + TickSettings.LargeTickRadius + ScaledMarkerOffset + ScaledMarkerHeight, MarkerCenterPoint.Y + ScaledMarkerSize / 2f);
                        MarkerPath.Close();
                        break;
                    // Type3 is the Type1 and Type2 triangles as two closed contours that meet at
                    // their shared apex, giving a bow-tie shape.
                    case DlMarkerType.Type3:
                        RadialMarkerDrawAngle = GetAngleForValueFromLargeTickData(Marker.Value, StartAngleDegrees, SweepDegrees, tickMarkData);
                        MarkerPath.MoveTo(MarkerCenterPoint.X + TickSettings.LargeTickRadius + ScaledMarkerOffset, MarkerCenterPoint.Y);
                        MarkerPath.LineTo(MarkerCenterPoint.X + TickSettings.LargeTickRadius + ScaledMarkerOffset - ScaledMarkerHeight, MarkerCenterPoint.Y - ScaledMarkerSize / 2f);
                        MarkerPath.LineTo(MarkerCenterPoint.X + TickSettings.LargeTickRadius + ScaledMarkerOffset - ScaledMarkerHeight, MarkerCenterPoint.Y + ScaledMarkerSize / 2f);
                        MarkerPath.Close();
                        MarkerPath.MoveTo(MarkerCenterPoint.X + TickSettings.LargeTickRadius + ScaledMarkerOffset, MarkerCenterPoint.Y);
                        MarkerPath.LineTo(MarkerCenterPoint.X + TickSettings.LargeTickRadius + ScaledMarkerOffset + ScaledMarkerHeight, MarkerCenterPoint.Y - ScaledMarkerSize / 2f);
                        MarkerPath.LineTo(MarkerCenterPoint.X + TickSettings.LargeTickRadius + ScaledMarkerOffset + ScaledMarkerHeight, MarkerCenterPoint.Y + ScaledMarkerSize / 2f);
                        MarkerPath.Close();
                        break;
                    // Type4 is a diamond centred on LargeTickRadius plus offset. It reaches
                    // ScaledMarkerHeight inward and outward and half the size to each side.
                    case DlMarkerType.Type4:
                        RadialMarkerDrawAngle = GetAngleForValueFromLargeTickData(Marker.Value, StartAngleDegrees, SweepDegrees, tickMarkData);
                        MarkerPath.MoveTo(MarkerCenterPoint.X + TickSettings.LargeTickRadius + ScaledMarkerOffset + ScaledMarkerHeight, MarkerCenterPoint.Y);
                        MarkerPath.LineTo(MarkerCenterPoint.X + TickSettings.LargeTickRadius + ScaledMarkerOffset, MarkerCenterPoint.Y - ScaledMarkerSize / 2f);
                        MarkerPath.LineTo(MarkerCenterPoint.X + TickSettings.LargeTickRadius + ScaledMarkerOffset - ScaledMarkerHeight, MarkerCenterPoint.Y);
                        MarkerPath.LineTo(MarkerCenterPoint.X + TickSettings.LargeTickRadius + ScaledMarkerOffset, MarkerCenterPoint.Y + ScaledMarkerSize / 2f);
                        MarkerPath.Close();
                        break;
                    // Type5 to Type10, and any other value, draw the same outward-pointing
                    // triangle as Type1.
                    case DlMarkerType.Type5:
                    case DlMarkerType.Type6:
                    case DlMarkerType.Type7:
                    case DlMarkerType.Type8:
                    case DlMarkerType.Type9:
                    case DlMarkerType.Type10:
                    default:
                        RadialMarkerDrawAngle = GetAngleForValueFromLargeTickData(Marker.Value, StartAngleDegrees, SweepDegrees, tickMarkData);
                        MarkerPath.MoveTo(MarkerCenterPoint.X + TickSettings.LargeTickRadius + ScaledMarkerOffset, MarkerCenterPoint.Y);
                        MarkerPath.LineTo(MarkerCenterPoint.X + TickSettings.LargeTickRadius + ScaledMarkerOffset - ScaledMarkerHeight, MarkerCenterPoint.Y - ScaledMarkerSize / 2f);
                        MarkerPath.LineTo(MarkerCenterPoint.X + TickSettings.LargeTickRadius + ScaledMarkerOffset - ScaledMarkerHeight, MarkerCenterPoint.Y + ScaledMarkerSize / 2f);
                        MarkerPath.Close();
                        break;
                }
                // The rotation is about the dial centre, the same point the shape was built from,
                // so the radial distance is kept and only the angle changes.
                MarkerPath.Transform(SKMatrix.CreateRotationDegrees(RadialMarkerDrawAngle, MarkerCenterPoint.X, MarkerCenterPoint.Y));
                MarkerPaint.RenderPaint(paintInfo, MarkerPath);
            }
        }

        protected internal void Basic_RenderLcdFrame(DlGraphicsPaintInfo paintInfo)
        {
            // The frame is drawn only when both the LCD and its frame are enabled.
            if (_GaugeRuntimeData.bDrawLcd && _GaugeRuntimeData.bDrawLcdFrame)
            {
                SKPath LcdFramePath = new SKPath();
                SKRect LcdOuterRect = _GaugeRuntimeData.LcdRect;
                SKRect LcdInnerRect = _GaugeRuntimeData.LcdRect;
                // LcdOuterRect shrinks by half the frame thickness and LcdInnerRect grows by half,
                // so despite the names the inner rect is the larger one. Example: LcdRect from 0
                // to 100 with thickness 4 gives LcdInnerRect -2 to 102 and LcdOuterRect 2 to 98, a
                // band 4 wide centred on the LCD edge.
                LcdOuterRect.Left += _GaugeRuntimeData.LcdFrameThickness / 2f;
                LcdOuterRect.Top += _GaugeRuntimeData.LcdFrameThickness / 2f;
                LcdOuterRect.Right -= _GaugeRuntimeData.LcdFrameThickness / 2f;
                LcdOuterRect.Bottom -= _GaugeRuntimeData.LcdFrameThickness / 2f;
                LcdInnerRect.Left -= _GaugeRuntimeData.LcdFrameThickness / 2f;
                LcdInnerRect.Top -= _GaugeRuntimeData.LcdFrameThickness / 2f;
                LcdInnerRect.Right += _GaugeRuntimeData.LcdFrameThickness / 2f;
                LcdInnerRect.Bottom += _GaugeRuntimeData.LcdFrameThickness / 2f;
                // The larger rect is wound clockwise and the smaller one counter-clockwise. Under
                // the default winding fill the smaller one becomes a hole and only the band is
                // painted.
                LcdFramePath.AddRoundRect(LcdInnerRect, _GaugeRuntimeData.LcdCornerRadius, _GaugeRuntimeData.LcdCornerRadius, SKPathDirection.Clockwise);
                LcdFramePath.AddRoundRect(LcdOuterRect, _GaugeRuntimeData.LcdCornerRadius, _GaugeRuntimeData.LcdCornerRadius, SKPathDirection.CounterClockwise);
                _GaugeSettings.GetGaugePaint(DlThemePaint.LcdFrame).RenderPaint(paintInfo, LcdFramePath);
            }
        }

        protected internal void Basic_RenderLcdFace(DlGraphicsPaintInfo paintInfo)
        {
            // This uses the same two flags as the frame, so the face is not drawn when the LCD is
            // on but its frame is off.
            if (_GaugeRuntimeData.bDrawLcd && _GaugeRuntimeData.bDrawLcdFrame)
            {
                SKPath LcdFacePath = new SKPath();
                // The face fills LcdRect itself, so the frame band from Basic_RenderLcdFrame
                // overlaps the face edge by half the frame thickness.
                LcdFacePath.AddRoundRect(_GaugeRuntimeData.LcdRect, _GaugeRuntimeData.LcdCornerRadius, _GaugeRuntimeData.LcdCornerRadius);
                _GaugeSettings.GetGaugePaint(DlThemePaint.LcdFace).RenderPaint(paintInfo, LcdFacePath);
            }
        }

        /// <summary>
        /// Draws TextValue as glyph outlines rather than as text, so the LcdText theme paint can
        /// fill it like any other path. Only bDrawLcd is checked here.
        /// </summary>
        protected internal void Basic_RenderLcdText(DlGraphicsPaintInfo paintInfo, string TextValue)
        {
            if (_GaugeRuntimeData.bDrawLcd)
            {
                SKPath LcdTextPath = new SKPath();
                using (var paint = DlGraphics.GetNewSKPaintWithDefaults())
                {
                    // The font settings must be applied before GetTextPath, because the glyph
                    // outlines are taken from this paint.
                    _GaugeRuntimeData.LcdTextFontInfo.ApplyFontSettings(paint);

                    // The outline is generated at origin 0,0. Its final position and scale come
                    // from the fit into LcdTextRect below, so the origin chosen here has no
                    // effect.
                    SKPath textPath = paint.GetTextPath(TextValue, 0f, 0f);
                    // Aspect fit with the ScaleDown flag keeps the glyph proportions and centres
                    // the text both ways inside LcdTextRect.
                    var fit = new DlPathUtilsFitmentOptions();
                    fit.scalingMode = DlPathUtilsScalingMode.AspectFit;
                    fit.scalingFlags = DlPathUtilsScalingFlags.ScaleDown;
                    fit.alignmentVertical = DlPathUtilsVerticalAlignmentMode.AlignMiddle;
                    fit.alignmentHorizontal = DlPathUtilsHorizontalAlignmentMode.AlignCenter;
                    DlPathUtils.ModifyPathToFitRect(textPath, _GaugeRuntimeData.LcdTextRect, fit);
                    LcdTextPath.AddPath(textPath);
                }
                _GaugeSettings.GetGaugePaint(DlThemePaint.LcdText).RenderPaint(paintInfo, LcdTextPath);
            }
        }

        /// <summary>
        /// Renders the pointer and pointer-mounting parts of a radial gauge, based on
        /// the prepopulated data available in this object
        /// </summary>
        protected internal void Basic_RenderRadialPointerAndMount(DlGraphicsPaintInfo paintInfo)
        {
            float LastDegrees;
            float CurrentDegrees;
            float DegreesDifference;

            DlPointerType pointerType = (DlPointerType)GaugeOptions.GetOptionValueObject(DlGaugeOption.Pointer_Type);

            // CurrentDegrees is the angle of the value to show now, and LastDegrees is the angle
            // of the value drawn on the previous call, held in _PrimaryBlurValue. The blur ghosts
            // are drawn first, then the pointer over them, then the mount over the pointer's hub.
            CurrentDegrees = DlPointerGetRadialAngleDegreesForValue(_PrimaryValue.Value);
            LastDegrees = DlPointerGetRadialAngleDegreesForValue(_PrimaryBlurValue.Value);
            DegreesDifference = LastDegrees - CurrentDegrees;
            // Example of the clamp: last 50°, current 40° gives a gap of 10, clamped to 4, so the
            // trail runs from 44° back to 40°.
            if (DegreesDifference > 4f) DegreesDifference = 4; // Limit blur segment length
            else if (DegreesDifference < -4f) DegreesDifference = -4; // Limit blur segment length
            // Storing the current value here makes the next call measure movement since this
            // frame. Without it, LastDegrees would keep referring to an older value.
            _PrimaryBlurValue.Value = _PrimaryValue.Value;

            // Render Multiple Blur Segments to draw Motion Blur "ghosting" effect
            Basic_RenderRadialPointerMultiBlur(paintInfo, _GaugeRuntimeData.PointerOuterRadius, _GaugeRuntimeData.PointerInnerRadius, CurrentDegrees + DegreesDifference, CurrentDegrees, _GaugeRuntimeData.PointerWidth);

            // Render Pointer Here
            Basic_RenderRadialPointer(paintInfo, _GaugeRuntimeData.PointerOuterRadius, _GaugeRuntimeData.PointerInnerRadius, CurrentDegrees, _GaugeRuntimeData.PointerWidth);

            // Render Pointer Mount
            Basic_RenderRadialPointerMount(paintInfo);

        }


        /// <summary>
        /// Draws a fan of faint tapered ghosts between CurrentDegrees and LastDegrees when the
        /// angle gap exceeds 3 degrees. The caller has already clamped the gap to ±4 degrees, so
        /// ghosts appear only for gaps between 3 and 4.
        /// </summary>
        protected internal void Basic_RenderRadialPointerMultiBlur(DlGraphicsPaintInfo paintInfo, float OuterRadius, float InnerRadius, float LastDegrees, float CurrentDegrees, float PointerWidth)
        {
            float MinimumIntermediateDegreesForThisLastValueDif = 3;

            if (_GaugeRuntimeData.bDrawPointer && Math.Abs(CurrentDegrees - LastDegrees) > MinimumIntermediateDegreesForThisLastValueDif)
            {
                _PrimaryBlurValue.Value = _PrimaryValue.Value;
                float intermediaryDegrees = 0.1f;
                float startIntermediaryDegrees = 0.35f;
                // The steps run from CurrentDegrees toward LastDegrees: negative when the pointer
                // moved to a larger angle, positive otherwise.
                float intermediateDirection = CurrentDegrees > LastDegrees ? -1 : 1;
                // Opacity grows with the gap, from 0.16 up to 0.33, and stops growing at a
                // 9-degree gap. Example: a gap of 4 gives 0.16 + 4/9 × 0.17 ≈ 0.236. Every ghost
                // in one fan uses this same value.
                float baseOpacity = (float)0.16 + (Math.Min((Math.Abs(CurrentDegrees - LastDegrees)) / 9, 1)) * (float)0.17;

                // The step grows by 0.1 before each advance, and the loop stops once LastDegrees
                // is within the current step. For a 4-degree gap, ghosts land at offsets 0, 0.45,
                // 1.0, 1.65 and 2.4 from CurrentDegrees. The remaining 0.75 is then below the step
                // of 0.85, so the loop ends. The first ghost lies under the real pointer, and the
                // gaps widen toward the old angle.
                for (float rotate = CurrentDegrees; Math.Abs(LastDegrees - rotate) > startIntermediaryDegrees; rotate += (startIntermediaryDegrees * intermediateDirection))
                {
                    startIntermediaryDegrees += intermediaryDegrees;
                    var BlurOpacity = baseOpacity;

                    SKPath BlurPath = new SKPath();
                    SKPoint _LocalCenterPoint = _GaugeRuntimeData.DialCenterPoint;
                    float _LocalOuterRadius = OuterRadius;
                    float _LocalInnerRadius = InnerRadius;
                    float _LocalPointerWidth = PointerWidth;
                    // The ghost outline tapers from 0.55 of the pointer width at the outer radius
                    // to a single point at the inner radius.
                    float LocalOuterPointWidth = 0.55f;
                    float LocalInnerPointWidth = 0f;


                    BlurPath.MoveTo(_LocalCenterPoint.X + _LocalOuterRadius, _LocalCenterPoint.Y - _LocalPointerWidth * LocalOuterPointWidth / 2f);
                    BlurPath.LineTo(_LocalCenterPoint.X + _LocalOuterRadius, _LocalCenterPoint.Y + _LocalPointerWidth * LocalOuterPointWidth / 2f);
                    BlurPath.LineTo(_LocalCenterPoint.X + _LocalInnerRadius, _LocalCenterPoint.Y + _LocalPointerWidth * LocalInnerPointWidth / 2f);
                    BlurPath.LineTo(_LocalCenterPoint.X + _LocalInnerRadius, _LocalCenterPoint.Y - _LocalPointerWidth * LocalInnerPointWidth / 2f);
                    BlurPath.Close();
                    BlurPath.Transform(SKMatrix.CreateRotationDegrees(rotate, _GaugeRuntimeData.DialCenterPoint.X, _GaugeRuntimeData.DialCenterPoint.Y));
                    // A new solid paint is built for each ghost from the first colour of the
                    // Pointer theme paint. This lets each ghost get its own opacity without
                    // changing the shared theme paint.
                    var paint = new DlPaint() { PaintType = DlPaintType.SolidColor };
                    paint.PaintColors.Add((DlColor)new SKColor((uint)_GaugeSettings.GetGaugePaint(DlThemePaint.Pointer).GetPaintColor(0, SKColors.Red)));
                    paint.PaintColors[0]._Opacity = BlurOpacity;
                    paint._PaintEffects.Add(new DlPaintEffect(DlPaintEffectType.Blur) { _PaintEffectIntensity = 0f });
                    paint.RenderPaint(paintInfo, BlurPath);

                }
            }
        }

        /// <summary>
        /// Draws a single widened ghost at the previous angle, with opacity and width scaled by how
        /// far the pointer moved.
        /// </summary>
        protected internal void Basic_RenderRadialPointerBlur(DlGraphicsPaintInfo paintInfo, float OuterRadius, float InnerRadius, float LastDegrees, float CurrentDegrees, float PointerWidth)
        {
            if (_GaugeRuntimeData.bDrawPointer)
            {
                SKPath BlurPath = new SKPath();
                SKPoint _LocalCenterPoint = _GaugeRuntimeData.DialCenterPoint;
                float _LocalOuterRadius = OuterRadius;
                float _LocalInnerRadius = InnerRadius;
                float _LocalPointerWidth = PointerWidth;
                float LocalOuterPointWidth = 0.55f;
                float LocalInnerPointWidth = 0f;

                const float BlurScaleFactor = 7f; // An estimate of the relationship between pixel-movements-per-frame and dial value movement
                float RotationDif = LastDegrees - CurrentDegrees;
                // The rotation gap is clamped to ±7 degrees, and opacity is the gap's share of
                // 9.8. Example: a gap of 7 gives opacity ≈ 0.714, and a gap of 3.5 gives ≈ 0.357.
                RotationDif = (float)Math.Min(Math.Max(RotationDif, -BlurScaleFactor), BlurScaleFactor);
                var BlurOpacity = Math.Abs(RotationDif) / (BlurScaleFactor * 1.4f);
                // The ghost is placed at the clamped previous angle, not at the current one.
                float LocalDegrees = CurrentDegrees + RotationDif;

                // Both ends widen as opacity rises. At opacity 0.714 the outer end is 0.55 + 1.75
                // × 0.714 ≈ 1.8 pointer widths and the inner end is 0.8 + 0.875 × 0.714 ≈ 1.43
                // pointer widths.
                LocalOuterPointWidth = 0.55f + ((BlurScaleFactor / 4f) * BlurOpacity);
                LocalInnerPointWidth = 0.8f + ((BlurScaleFactor / 8f) * BlurOpacity); ;

                BlurPath.MoveTo(_LocalCenterPoint.X + _LocalOuterRadius, _LocalCenterPoint.Y - _LocalPointerWidth * LocalOuterPointWidth / 2f);
                BlurPath.LineTo(_LocalCenterPoint.X + _LocalOuterRadius, _LocalCenterPoint.Y + _LocalPointerWidth * LocalOuterPointWidth / 2f);
                BlurPath.LineTo(_LocalCenterPoint.X + _LocalInnerRadius, _LocalCenterPoint.Y + _LocalPointerWidth * LocalInnerPointWidth / 2f);
                BlurPath.LineTo(_LocalCenterPoint.X + _LocalInnerRadius, _LocalCenterPoint.Y - _LocalPointerWidth * LocalInnerPointWidth / 2f);
                BlurPath.Close();
                BlurPath.Transform(SKMatrix.CreateRotationDegrees(LocalDegrees, _GaugeRuntimeData.DialCenterPoint.X, _GaugeRuntimeData.DialCenterPoint.Y));
                DlPaint paint = _GaugeSettings.GetGaugePaint(DlThemePaint.PointerBlur);
                // The first effect of the shared PointerBlur paint is overwritten for this one
                // render and restored afterwards, so other users of that theme paint keep its
                // configured intensity. The paint must have at least one effect.
                float set = paint._PaintEffects[0].EffectIntensity;
                paint._PaintEffects[0].EffectIntensity = (float)(BlurOpacity * 0.5f);

                _GaugeSettings.GetGaugePaint(DlThemePaint.PointerBlur).RenderPaint(paintInfo, BlurPath);
                paint._PaintEffects[0].EffectIntensity = set;
            }
        }

        /// <summary>
        /// Draws the pointer as a quadrilateral built along +X from the dial centre: 0.55 pointer
        /// widths across at the outer radius and a full width at the inner radius. It is then
        /// rotated to AngleDegrees.
        /// </summary>
        protected internal void Basic_RenderRadialPointer(DlGraphicsPaintInfo paintInfo, float OuterRadius, float InnerRadius, float AngleDegrees, float PointerWidth)
        {
            if (_GaugeRuntimeData.bDrawPointer)
            {
                SKPath PointerPath = new SKPath();
                SKPoint _LocalCenterPoint = _GaugeRuntimeData.DialCenterPoint;
                float _LocalOuterRadius = OuterRadius;
                float _LocalInnerRadius = InnerRadius;
                float _LocalPointerWidth = PointerWidth;
                float LocalOuterPointWidth = 0.55f;
                float LocalInnerPointWidth = 1f;

                PointerPath.MoveTo(_LocalCenterPoint.X + _LocalOuterRadius, _LocalCenterPoint.Y - _LocalPointerWidth * LocalOuterPointWidth / 2f);
                PointerPath.LineTo(_LocalCenterPoint.X + _LocalOuterRadius, _LocalCenterPoint.Y + _LocalPointerWidth * LocalOuterPointWidth / 2f);
                PointerPath.LineTo(_LocalCenterPoint.X + _LocalInnerRadius, _LocalCenterPoint.Y + _LocalPointerWidth * LocalInnerPointWidth / 2f);
                PointerPath.LineTo(_LocalCenterPoint.X + _LocalInnerRadius, _LocalCenterPoint.Y - _LocalPointerWidth * LocalInnerPointWidth / 2f);
                PointerPath.Close();
                PointerPath.Transform(SKMatrix.CreateRotationDegrees(AngleDegrees, _GaugeRuntimeData.DialCenterPoint.X, _GaugeRuntimeData.DialCenterPoint.Y));
                _GaugeSettings.GetGaugePaint(DlThemePaint.Pointer).RenderPaint(paintInfo, PointerPath);
            }
        }

        /// <summary>
        /// Draws the hub as three layers from back to front: the outer bezel ring, the inner bezel
        /// ring, then the solid face disc, each with its own theme paint.
        /// </summary>
        protected internal void Basic_RenderRadialPointerMount(DlGraphicsPaintInfo paintInfo)
        {
            if (_GaugeRuntimeData.bDrawPointer)
            {
                SKPath RenderPath;
                SKPoint _LocalCenterPoint = _GaugeRuntimeData.DialCenterPoint;

                RenderPath = new SKPath();
                // Each ring is an outer circle wound clockwise and an inner circle wound
                // counter-clockwise, so winding fill leaves the inner circle open.
                RenderPath.AddCircle(_LocalCenterPoint.X, _LocalCenterPoint.Y, _GaugeRuntimeData.PointerCap_OuterBezel_OuterRadius, SKPathDirection.Clockwise);
                RenderPath.AddCircle(_LocalCenterPoint.X, _LocalCenterPoint.Y, _GaugeRuntimeData.PointerCap_OuterBezel_InnerRadius, SKPathDirection.CounterClockwise);
                _GaugeSettings.GetGaugePaint(DlThemePaint.PointerMountOuterFrame).RenderPaint(paintInfo, RenderPath);
                RenderPath = new SKPath();
                RenderPath.AddCircle(_LocalCenterPoint.X, _LocalCenterPoint.Y, _GaugeRuntimeData.PointerCap_InnerBezel_OuterRadius, SKPathDirection.Clockwise);
                RenderPath.AddCircle(_LocalCenterPoint.X, _LocalCenterPoint.Y, _GaugeRuntimeData.PointerCap_InnerBezel_InnerRadius, SKPathDirection.CounterClockwise);
                _GaugeSettings.GetGaugePaint(DlThemePaint.PointerMountInnerFrame).RenderPaint(paintInfo, RenderPath);
                RenderPath = new SKPath();
                RenderPath.AddCircle(_LocalCenterPoint.X, _LocalCenterPoint.Y, _GaugeRuntimeData.PointerCap_FaceRadius, SKPathDirection.Clockwise);
                _GaugeSettings.GetGaugePaint(DlThemePaint.PointerMountFace).RenderPaint(paintInfo, RenderPath);
            }
        }

        /// <summary>
        /// Appends 11 circular holes around the outer bezel to the caller's path. The holes cut out
        /// under winding fill only when pathDirection is opposite to the direction of the frame
        /// contour they sit in.
        /// </summary>
        protected internal void Basic_OuterFrame_AddRivetHoles(SKPath path, SKPathDirection pathDirection)
        {

            // BoltRadius is half the bezel width, and the centre radius works out to the middle of
            // the bezel. Example: outer 100 and inner 80 give BoltRadius 10, a centre radius of
            // 100 − 5 − 5 = 90, and holes of radius 5 that span half the bezel.
            float BoltRadius = (_GaugeRuntimeData.OuterBezel_OuterRadius - _GaugeRuntimeData.OuterBezel_InnerRadius) / 2f;
            float BoltCenterRadius = _GaugeRuntimeData.OuterBezel_OuterRadius - (_GaugeRuntimeData.OuterBezel_OuterRadius - _GaugeRuntimeData.OuterBezel_InnerRadius - BoltRadius) / 2f - BoltRadius / 2f;

            int HoleCount = 11;
            for (int i = 0; i < HoleCount; i++)
            {
                // The first hole sits straight above GaugeCenterPoint and the rest follow in steps
                // of 360/11 ≈ 32.7 degrees. These holes are placed around GaugeCenterPoint, not
                // the dial centre.
                SKPoint p = DlGraphicsHelper.RotatePointAroundCenterPoint(360f / HoleCount * i, new SKPoint(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y - BoltCenterRadius), _GaugeRuntimeData.GaugeCenterPoint);
                path.AddCircle(p.X, p.Y, BoltRadius / 2f, pathDirection);
            }
        }

        /// <summary>
        /// Appends a quarter-round wedge whose corner sits at the rect's bottom-left and whose
        /// curved edge bows toward the top-right. Except for the Face type, it also adds a smaller
        /// wedge from InnerRect wound the other way, which cuts a hole and leaves a curved band.
        /// </summary>
        protected internal void Basic_Frame_GenerateTopRightWedgePath(SKPath path, SKRect OuterRect, SKRect InnerRect, Basic_Frame_Type FrameType)
        {
            bool bIncludeInnerPart = true;

            float BezelBottomOffset;
            float InnerBezelBottomOffset;

            switch (FrameType)
            {
                case Basic_Frame_Type.Outer:
                    // Each offset sets how far along the width or height the Bezier control points
                    // sit. Larger values push the curve further toward the top-right corner, so
                    // the Outer contour bulges more than the Inner one. Unknown types use the
                    // Outer values.
                    BezelBottomOffset = 0.63228476f;
                    InnerBezelBottomOffset = 0.5522848f;
                    break;
                case Basic_Frame_Type.Inner:
                    BezelBottomOffset = 0.5662848f;
                    InnerBezelBottomOffset = 0.55191505f;
                    break;
                case Basic_Frame_Type.Face:
                    BezelBottomOffset = 0.5522848f;
                    InnerBezelBottomOffset = 0.55191505f;
                    bIncludeInnerPart = false;
                    break;
                default:
                    BezelBottomOffset = 0.63228476f;
                    InnerBezelBottomOffset = 0.5522848f;
                    break;
            }

            // The outer contour goes up the left edge, curves from top-left to bottom-right
            // (leaving horizontally and arriving vertically), then closes along the bottom edge,
            // running clockwise on screen.
            path.MoveTo(OuterRect.Left, OuterRect.Bottom);
            path.LineTo(OuterRect.Left, OuterRect.Top);
            path.CubicTo(OuterRect.Left + (OuterRect.Width * BezelBottomOffset), OuterRect.Top, OuterRect.Right, OuterRect.Bottom - (OuterRect.Height * BezelBottomOffset), OuterRect.Right, OuterRect.Bottom);
            path.Close();

            if (bIncludeInnerPart)
            {
                // The inner contour runs along the bottom first and then curves back to the
                // top-left. This is the reverse direction, which makes it a hole under winding
                // fill.
                path.MoveTo(InnerRect.Left, InnerRect.Bottom);
                path.LineTo(InnerRect.Right, InnerRect.Bottom);
                path.CubicTo(InnerRect.Right, InnerRect.Bottom - (InnerRect.Height * InnerBezelBottomOffset), InnerRect.Left + (InnerRect.Width * InnerBezelBottomOffset), InnerRect.Top, InnerRect.Left, InnerRect.Top);
                path.Close();
            }
        }

        /// <summary>
        /// Appends a wedge outline with a rounded bottom-left corner, a straight left side and a
        /// large rounded top-right edge. For the Outer and Inner types it also adds a smaller copy
        /// in reverse as a hole. All sizes come from the GaugeRect width and the bezel radii.
        /// </summary>
        protected internal void Basic_Frame_GenerateTopRightRoundedWedgePath(DlGraphicsPaintInfo paintInfo, SKPath path, SKRect OuterRect, SKRect InnerRect, Basic_Frame_Type FrameType, bool bUseThickOuterFrame)
        {
            bool bRenderInnerPart = true;
            // Corner radii are fixed shares of the gauge width: a quarter for the bottom-left
            // corner, three quarters for the top-right curve, and 5% for the small joining
            // corners. Example: width 400 gives 100, 300 and 20.
            float BezelBottomCornerRadius = _GaugeRuntimeData.GaugeRect.Width * 0.25f;
            float InnerBezelLeftCornerRadius = _GaugeRuntimeData.GaugeRect.Width - BezelBottomCornerRadius;

            float BezelLeftSideThickness = _GaugeRuntimeData.GaugeRect.Width * 0.05f;

            float BezelWidth = _GaugeRuntimeData.OuterBezel_OuterRadius - _GaugeRuntimeData.OuterBezel_InnerRadius;
            float InnerFaceRad = _GaugeRuntimeData.InnerBezel_OuterRadius - _GaugeRuntimeData.InnerBezel_InnerRadius;

            // The bezel band and face band are clamped so their sum does not exceed the
            // bottom-left corner radius. Example: radius 100, bezel 70 and face 50 leave the face
            // at 30.
            if (BezelWidth > BezelBottomCornerRadius) BezelWidth = BezelBottomCornerRadius;
            if (BezelWidth + InnerFaceRad > BezelBottomCornerRadius) InnerFaceRad = BezelBottomCornerRadius - BezelWidth;
            // BoundFrameFix1 and BoundFrameFix2 add one unit to the left radius for the Inner and
            // Face types. Fix1 drops to zero when either band is near zero, and Fix2 only when
            // both are.
            float BoundFrameFix1 = 1f;
            float BoundFrameFix2 = 1f;
            if (BezelWidth <= 0.001f || InnerFaceRad <= 0.001f) BoundFrameFix1 = 0f;
            if (BezelWidth <= 0.001f && InnerFaceRad <= 0.001f) BoundFrameFix2 = 0f;
            // Inner Curved Edge Radii Amounts
            float RoundedRadiusBottomOuter = 0f;
            float RoundedRadiusBottomInner = 0f;
            float RoundedRadiusLeftOuter = 0f;
            float RoundedRadiusLeftInner = 0f;
            float ArcThickness = 0f;
            float InnerDist = 0f;
            // Each type picks its radii by stepping inward. Outer spans the bezel band, Inner
            // spans the face band just inside it, and Face is the solid area inside both with no
            // hole. Unknown types use Outer.
            switch (FrameType)
            {
                case Basic_Frame_Type.Outer:
                default:
                    RoundedRadiusBottomOuter = BezelBottomCornerRadius;
                    RoundedRadiusBottomInner = BezelBottomCornerRadius - BezelWidth;
                    RoundedRadiusLeftOuter = InnerBezelLeftCornerRadius;
                    RoundedRadiusLeftInner = InnerBezelLeftCornerRadius - BezelWidth;
                    ArcThickness = (BezelWidth + InnerFaceRad);
                    InnerDist = RoundedRadiusBottomOuter;
                    break;
                case Basic_Frame_Type.Inner:
                    RoundedRadiusBottomOuter = BezelBottomCornerRadius - BezelWidth;
                    RoundedRadiusBottomInner = BezelBottomCornerRadius - BezelWidth - InnerFaceRad;
                    RoundedRadiusLeftOuter = InnerBezelLeftCornerRadius - BezelWidth + BoundFrameFix1;
                    RoundedRadiusLeftInner = InnerBezelLeftCornerRadius - BezelWidth - InnerFaceRad;
                    ArcThickness = InnerFaceRad;
                    InnerDist = RoundedRadiusBottomOuter;
                    break;
                case Basic_Frame_Type.Face:
                    RoundedRadiusBottomOuter = BezelBottomCornerRadius - BezelWidth - InnerFaceRad;
                    RoundedRadiusLeftOuter = InnerBezelLeftCornerRadius - InnerFaceRad - BezelWidth + BoundFrameFix2;
                    RoundedRadiusBottomInner = RoundedRadiusBottomOuter;
                    RoundedRadiusLeftInner = RoundedRadiusLeftOuter;
                    ArcThickness = RoundedRadiusBottomOuter - RoundedRadiusBottomInner;
                    InnerDist = RoundedRadiusBottomOuter;
                    bRenderInnerPart = false;
                    break;
            }

            if (ArcThickness <= 0.00001f) ArcThickness = 0.00001f;
            if (InnerDist <= 0.00001f) InnerDist = 0.00001f;

            // All bottom-left arcs share this centre, placed one corner radius in from GaugeRect's
            // bottom-left corner.
            SKPoint ArcCenterPoint = new SKPoint(_GaugeRuntimeData.GaugeRect.Left + BezelBottomCornerRadius, _GaugeRuntimeData.GaugeRect.Bottom - BezelBottomCornerRadius);

            SKPath WedgePath = new SKPath();

            // The start is 30 degrees and the sweep is 360 − 90 − 60 = 210, so the inner arc runs
            // from 30 to 240 degrees. ArcStartPoint and ArcEndPoint are its two ends on the inner
            // radius.
            float StartAngleOffset = 90f - 60f;
            float StartAngleDegrees = 0f + StartAngleOffset;
            float SweepDegrees = 360f - 90f - (StartAngleOffset * 2f);
            SKPoint ArcStartPoint = DlGraphicsHelper.RotatePointAroundCenterPoint(StartAngleDegrees, DlGraphicsHelper.GetPointPolar(ArcCenterPoint, 0, RoundedRadiusBottomInner), ArcCenterPoint);
            SKPoint ArcEndPoint = DlGraphicsHelper.RotatePointAroundCenterPoint(StartAngleDegrees + SweepDegrees, DlGraphicsHelper.GetPointPolar(ArcCenterPoint, 0, RoundedRadiusBottomInner), ArcCenterPoint);

            ArcThickness = ArcThickness + (ArcCenterPoint.X - ArcEndPoint.X);
            InnerDist = InnerDist + (ArcCenterPoint.Y - ArcEndPoint.Y);

            float ArcEndAngle;
            float ArcStartAngle;

            SKPoint OuterArcEndPoint;
            SKPoint OuterArcStartPoint;

            // With a thick outer frame, the outer arc is a plain quarter turn from 90 to 180
            // degrees, and its ends are joined by Bezier curves instead of a straight side.
            if (FrameType == Basic_Frame_Type.Outer && bUseThickOuterFrame)
            {
                OuterArcEndPoint = DlGraphicsHelper.GetPointPolar(ArcCenterPoint, 90, RoundedRadiusBottomOuter);
                OuterArcStartPoint = DlGraphicsHelper.GetPointPolar(ArcCenterPoint, 180, RoundedRadiusBottomOuter);
                ArcEndAngle = 90;
                ArcStartAngle = 90;
            }
            else
            {
                // Otherwise each outer-arc end is a point on the outer circle, found by moving the
                // matching inner-arc end one bezel width outward. OuterArcEndPoint sits at the
                // inner start's height moved down by that width, and OuterArcStartPoint sits at
                // the inner end's X moved left by it.
                OuterArcEndPoint = new SKPoint()
                {
                    X = ArcCenterPoint.X + (float)Math.Sqrt(RoundedRadiusBottomOuter * RoundedRadiusBottomOuter - Math.Pow(ArcStartPoint.Y - ArcCenterPoint.Y + (RoundedRadiusBottomOuter - RoundedRadiusBottomInner), 2.0)),
                    Y = ArcStartPoint.Y + (RoundedRadiusBottomOuter - RoundedRadiusBottomInner)
                };
                // When the shifted line misses the outer circle, the square root gets a negative
                // argument and returns NaN, and the coordinate falls back to the arc centre.
                if (Single.IsNaN(OuterArcEndPoint.X))
                    OuterArcEndPoint.X = ArcCenterPoint.X;
                OuterArcStartPoint = new SKPoint()
                {
                    X = ArcEndPoint.X - (RoundedRadiusBottomOuter - RoundedRadiusBottomInner),
                    Y = ArcCenterPoint.Y - (float)Math.Sqrt(RoundedRadiusBottomOuter * RoundedRadiusBottomOuter - Math.Pow(ArcCenterPoint.X - ArcEndPoint.X + (RoundedRadiusBottomOuter - RoundedRadiusBottomInner), 2.0))
                };
                if (Single.IsNaN(OuterArcStartPoint.Y))
                    OuterArcStartPoint.Y = ArcCenterPoint.Y;

                // The outer arc starts at the angle a of OuterArcEndPoint and sweeps 270 − 2a,
                // ending at 270 − a, which mirrors a about 135 degrees. Example: a = 30 gives a
                // 210-degree sweep ending at 240, the same as the inner arc.
                ArcEndAngle = (float)DlGraphicsHelper.ToDegrees(Math.Atan(((OuterArcEndPoint.Y - ArcCenterPoint.Y) / (OuterArcEndPoint.X - ArcCenterPoint.X))));
                ArcStartAngle = 270 - (ArcEndAngle * 2);
            }

            if (FrameType == Basic_Frame_Type.Outer && bUseThickOuterFrame)
            {
                // Moving to the arc's own start first means the line Skia adds to the arc start
                // (forceMoveTo false) has zero length.
                WedgePath.MoveTo(OuterArcEndPoint);
                WedgePath.ArcTo(new SKRect(ArcCenterPoint.X - RoundedRadiusBottomOuter, ArcCenterPoint.Y - RoundedRadiusBottomOuter, ArcCenterPoint.X + RoundedRadiusBottomOuter, ArcCenterPoint.Y + RoundedRadiusBottomOuter), ArcEndAngle, ArcStartAngle, false);
                var dist = BezelLeftSideThickness;
                var cp1 = new SKPoint()
                {
                    X = ArcEndPoint.X - BezelLeftSideThickness,
                    Y = ArcCenterPoint.Y - RoundedRadiusLeftOuter
                };
                var cp2 = new SKPoint()
                {
                    X = ArcEndPoint.X - BezelLeftSideThickness * 2f,
                    Y = ArcCenterPoint.Y - RoundedRadiusLeftOuter
                };
                var cp3 = new SKPoint()
                {
                    X = ArcEndPoint.X + BezelLeftSideThickness,
                    Y = ArcCenterPoint.Y - RoundedRadiusLeftOuter
                };

                // The control points sit at the left-radius height around ArcEndPoint.X, bending
                // the left side into the top edge without a straight segment.
                WedgePath.CubicTo(cp1, cp2, cp3);

                // An SVG-style arc with the large left radius runs to the right side, dist above
                // ArcStartPoint's height. A cubic then returns to OuterArcEndPoint to close the
                // loop.
                WedgePath.ArcTo(
                    RoundedRadiusLeftOuter,
                    RoundedRadiusLeftOuter,
                    0,
                    SKPathArcSize.Small,
                    SKPathDirection.Clockwise,
                    ArcCenterPoint.X + RoundedRadiusLeftOuter,
                    ArcStartPoint.Y - dist);

                cp1 = new SKPoint()
                {
                    X = ArcCenterPoint.X + RoundedRadiusLeftOuter,
                    Y = ArcStartPoint.Y + dist * 2f
                };
                cp2 = new SKPoint()
                {
                    X = ArcCenterPoint.X + RoundedRadiusLeftOuter,
                    Y = ArcStartPoint.Y + dist
                }; ;
                cp3 = OuterArcEndPoint;

                WedgePath.CubicTo(cp1, cp2, cp3);
                WedgePath.Close();
            }
            else
            {
                WedgePath.MoveTo(OuterArcEndPoint);
                WedgePath.ArcTo(new SKRect(ArcCenterPoint.X - RoundedRadiusBottomOuter, ArcCenterPoint.Y - RoundedRadiusBottomOuter, ArcCenterPoint.X + RoundedRadiusBottomOuter, ArcCenterPoint.Y + RoundedRadiusBottomOuter), ArcEndAngle, ArcStartAngle, false);
                // With t as BezelLeftSideThickness, the outline is: a straight left side up to t
                // below the top, a small corner of radius t, the large top-right arc, another
                // small corner, then a close back to OuterArcEndPoint.
                WedgePath.LineTo(OuterArcStartPoint.X, ArcCenterPoint.Y - RoundedRadiusLeftOuter + BezelLeftSideThickness);
                WedgePath.ArcTo(BezelLeftSideThickness, BezelLeftSideThickness, 0, SKPathArcSize.Small, SKPathDirection.Clockwise, OuterArcStartPoint.X + BezelLeftSideThickness, ArcCenterPoint.Y - RoundedRadiusLeftOuter);
                WedgePath.ArcTo(RoundedRadiusLeftOuter, RoundedRadiusLeftOuter, 0, SKPathArcSize.Small, SKPathDirection.Clockwise, ArcCenterPoint.X + RoundedRadiusLeftOuter, OuterArcEndPoint.Y - BezelLeftSideThickness);
                WedgePath.ArcTo(BezelLeftSideThickness, BezelLeftSideThickness, 0, SKPathArcSize.Small, SKPathDirection.Clockwise, ArcCenterPoint.X + RoundedRadiusLeftOuter - BezelLeftSideThickness, OuterArcEndPoint.Y);

                WedgePath.Close();
            }
            // Append mode adds the wedge as separate contours, without joining it to what path
            // already holds.
            path.AddPath(WedgePath, SKPathAddMode.Append);

            // The hole repeats the same outline on the inner radii. AddPathReverse winds it
            // opposite to the outer wedge, so winding fill leaves only the band between them. Face
            // skips this step and stays solid.
            if (bRenderInnerPart)
            {
                WedgePath = new SKPath();
                WedgePath.MoveTo(ArcStartPoint);
                WedgePath.ArcTo(new SKRect(ArcCenterPoint.X - RoundedRadiusBottomInner, ArcCenterPoint.Y - RoundedRadiusBottomInner, ArcCenterPoint.X + RoundedRadiusBottomInner, ArcCenterPoint.Y + RoundedRadiusBottomInner), StartAngleDegrees, SweepDegrees, false);
                WedgePath.LineTo(ArcEndPoint.X, ArcCenterPoint.Y - RoundedRadiusLeftInner + BezelLeftSideThickness);
                WedgePath.ArcTo(BezelLeftSideThickness, BezelLeftSideThickness, 0, SKPathArcSize.Small, SKPathDirection.Clockwise, ArcEndPoint.X + BezelLeftSideThickness, ArcCenterPoint.Y - RoundedRadiusLeftInner);
                WedgePath.ArcTo(RoundedRadiusLeftInner, RoundedRadiusLeftInner, 0, SKPathArcSize.Small, SKPathDirection.Clockwise, ArcCenterPoint.X + RoundedRadiusLeftInner, ArcStartPoint.Y - BezelLeftSideThickness);
                WedgePath.ArcTo(BezelLeftSideThickness, BezelLeftSideThickness, 0, SKPathArcSize.Small, SKPathDirection.Clockwise, ArcCenterPoint.X + RoundedRadiusLeftInner - BezelLeftSideThickness, ArcStartPoint.Y);
                WedgePath.Close();
                path.AddPathReverse(WedgePath);
            }
        }

    }
}
