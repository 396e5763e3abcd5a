/*
 * Turns the gauge options and the current paint size into pixel geometry, then paints the
 * sensor-tap simple flat dial from that geometry. GaugeView_CalculateRuntimeData fills the shared
 * _GaugeRuntimeData object with radii, positions, fonts and text options. The background routine
 * runs it first, then lays out ticks and draws layers from bottom to top. The foreground routine
 * and the face and inner-frame painters only read _GaugeRuntimeData, so they rely on the
 * background routine having run for the current size. Most lengths are option fractions scaled by
 * the shorter side of the paint area or by half of it.
 */
using SkiaSharp;
using System;
using System.Linq;
using EvraNo.Common;
using EvraNo.Graphics;



namespace EvraNo.Gauges
{
    public partial class DlGaugeRenderer : DlGraphicsRenderer
    {
        #region   ---          PROTECTED METHODS          -----------------------------------------


        /// <summary>
        /// Recomputes every layout value from paintInfo.Width, paintInfo.Height and the current
        /// options, and overwrites _GaugeRuntimeData in place. Nothing is cached between calls, so
        /// a resize or option change takes effect on the next call. Lengths use two bases:
        /// GaugeSize, the shorter side, and GaugeRadius, half of it. For a 400 by 300 area,
        /// GaugeSize is 300, GaugeRadius is 150 and the centre is (200, 150).
        /// </summary>
        protected internal void GaugeView_CalculateRuntimeData(DlGraphicsPaintInfo paintInfo)
        {
            this._GaugeRuntimeData.GaugeRect = new SKRect(0, 0, paintInfo.Width, paintInfo.Height);
            // The float casts make the halving fractional even when the size values are integers,
            // so a width of 301 gives a centre X of 150.5 rather than 150.
            this._GaugeRuntimeData.GaugeCenterPoint = new SKPoint( (float)paintInfo.Width / 2, (float)paintInfo.Height / 2);
            this._GaugeRuntimeData.GaugeWidth = paintInfo.Width;
            this._GaugeRuntimeData.GaugeHeight = paintInfo.Height;
            // Basing the scale on the shorter side keeps the round dial inside a non-square area.
            // Positions are measured from the centre, so the extra length of the longer side
            // becomes equal margins on both sides.
            this._GaugeRuntimeData.GaugeSize = Math.Min(paintInfo.Width, paintInfo.Height);
            this._GaugeRuntimeData.GaugeRadius = this._GaugeRuntimeData.GaugeSize / 2;

            this._GaugeRuntimeData.bDrawTitle = GaugeOptions.GetOptionValueBool(DlGaugeOption.Title_Enabled);
            // Position options are fractions of a GaugeSize square centred on the paint area: 0.5
            // maps to the centre and 0 or 1 to its edges. With GaugeSize 300 and centre X 200, a
            // Title_PositionX of 0.25 gives 200 + 300 × (0.25 − 0.5) = 125. The subtitle, dial
            // centre and LCD centre use the same mapping.
            this._GaugeRuntimeData.TitlePosition = new SKPoint(this._GaugeRuntimeData.GaugeCenterPoint.X + this._GaugeRuntimeData.GaugeSize * (GaugeOptions.GetOptionValueFloat(DlGaugeOption.Title_PositionX) - 0.5f),
                                                               this._GaugeRuntimeData.GaugeCenterPoint.Y + this._GaugeRuntimeData.GaugeSize * (GaugeOptions.GetOptionValueFloat(DlGaugeOption.Title_PositionY) - 0.5f));
            // Text size is a fraction of GaugeSize, so the title scales with the gauge. The
            // typeface is rebuilt on every call from the family name, weight, width and slant
            // options. Each enum cast unboxes the option object and throws InvalidCastException if
            // the stored value has an incompatible type.
            this._GaugeRuntimeData.TitleTextFontInfo = new DlGraphicsFontInfo
            {
                TextSize = this._GaugeRuntimeData.GaugeSize * GaugeOptions.GetOptionValueFloat(DlGaugeOption.Title_TextSize),
                Typeface = SKTypeface.FromFamilyName(GaugeOptions.GetOptionValueString(DlGaugeOption.Title_Typeface_FamilyName), (SKFontStyleWeight)GaugeOptions.GetOptionValueObject(DlGaugeOption.Title_Typeface_Weight), (SKFontStyleWidth)GaugeOptions.GetOptionValueObject(DlGaugeOption.Title_Typeface_Width), (SKFontStyleSlant)GaugeOptions.GetOptionValueObject(DlGaugeOption.Title_Typeface_Slant)),
            };
            // Alignment values are unboxed from the options unchanged. They say how the text sits
            // relative to TitlePosition, not where it sits.
            this._GaugeRuntimeData.TitleTextOptions = new DlTextOptions
            {
                HorizontalAlignment = (DlTextHorizontalAlignment)GaugeOptions.GetOptionValueObject(DlGaugeOption.Title_HorizontalAlignment),
                VerticalAlignment = (DlTextVerticalAlignment)GaugeOptions.GetOptionValueObject(DlGaugeOption.Title_VerticalAlignment),
            };

            // The subtitle repeats the title scheme field for field with its own options, so the
            // two can be moved and sized independently.
            this._GaugeRuntimeData.bDrawSubtitle = GaugeOptions.GetOptionValueBool(DlGaugeOption.Subtitle_Enabled);
            this._GaugeRuntimeData.SubtitlePosition = new SKPoint(this._GaugeRuntimeData.GaugeCenterPoint.X + this._GaugeRuntimeData.GaugeSize * (GaugeOptions.GetOptionValueFloat(DlGaugeOption.Subtitle_PositionX) - 0.5f),
                                                                  this._GaugeRuntimeData.GaugeCenterPoint.Y + this._GaugeRuntimeData.GaugeSize * (GaugeOptions.GetOptionValueFloat(DlGaugeOption.Subtitle_PositionY) - 0.5f));
            this._GaugeRuntimeData.SubtitleTextFontInfo = new DlGraphicsFontInfo
            {
                TextSize = this._GaugeRuntimeData.GaugeSize * GaugeOptions.GetOptionValueFloat(DlGaugeOption.Subtitle_TextSize),
                Typeface = SKTypeface.FromFamilyName(GaugeOptions.GetOptionValueString(DlGaugeOption.Subtitle_Typeface_FamilyName), (SKFontStyleWeight)GaugeOptions.GetOptionValueObject(DlGaugeOption.Subtitle_Typeface_Weight), (SKFontStyleWidth)GaugeOptions.GetOptionValueObject(DlGaugeOption.Subtitle_Typeface_Width), (SKFontStyleSlant)GaugeOptions.GetOptionValueObject(DlGaugeOption.Subtitle_Typeface_Slant)),
            };
            this._GaugeRuntimeData.SubtitleTextOptions = new DlTextOptions
            {
                HorizontalAlignment = (DlTextHorizontalAlignment)GaugeOptions.GetOptionValueObject(DlGaugeOption.Subtitle_HorizontalAlignment),
                VerticalAlignment = (DlTextVerticalAlignment)GaugeOptions.GetOptionValueObject(DlGaugeOption.Subtitle_VerticalAlignment),
            };

            // Start angle and sweep are copied in degrees without scaling. Only the frame corner
            // radius and the dial centre below are converted to pixels.
            this._GaugeRuntimeData.DialStartAngleDegrees = GaugeOptions.GetOptionValueFloat(DlGaugeOption.Dial_StartAngleDegrees);
            this._GaugeRuntimeData.DialSweepDegrees = GaugeOptions.GetOptionValueFloat(DlGaugeOption.Dial_SweepDegrees);
            this._GaugeRuntimeData.DialFrameType = (DlFrameType)GaugeOptions.GetOptionValueObject(DlGaugeOption.Dial_FrameType);
            // The corner radius is a fraction of GaugeRadius, not of GaugeSize. An option of 0.1
            // with GaugeRadius 150 gives 15 px.
            this._GaugeRuntimeData.DialFrameCornerRadius = this._GaugeRuntimeData.GaugeRadius * GaugeOptions.GetOptionValueFloat(DlGaugeOption.Dial_FrameCornerRadius);
            // DialCenterPoint can be moved away from GaugeCenterPoint. However, the face and inner
            // frame painted in this file are centred on GaugeCenterPoint.
            this._GaugeRuntimeData.DialCenterPoint = new SKPoint(this._GaugeRuntimeData.GaugeCenterPoint.X + this._GaugeRuntimeData.GaugeSize * (GaugeOptions.GetOptionValueFloat(DlGaugeOption.Dial_CenterX) - 0.5f),
                                                                 this._GaugeRuntimeData.GaugeCenterPoint.Y + this._GaugeRuntimeData.GaugeSize * (GaugeOptions.GetOptionValueFloat(DlGaugeOption.Dial_CenterY) - 0.5f));

            // These are nominal frame widths as fractions of GaugeRadius. They are used to place
            // the rings and are then overwritten with the actual ring widths further down.
            this._GaugeRuntimeData.OuterFrame_Size = this._GaugeRuntimeData.GaugeRadius * GaugeOptions.GetOptionValueFloat(DlGaugeOption.OuterFrame_Size);
            this._GaugeRuntimeData.CenterFrame_Size = this._GaugeRuntimeData.GaugeRadius * GaugeOptions.GetOptionValueFloat(DlGaugeOption.CenterFrame_Size);
            this._GaugeRuntimeData.InnerFrame_Size = this._GaugeRuntimeData.GaugeRadius * GaugeOptions.GetOptionValueFloat(DlGaugeOption.InnerFrame_Size);
            // Each ring is extended inward by an overlap, so neighbouring rings share a band of
            // that width instead of meeting at an exact edge. MaximumFaceOverlap is used for the
            // outer and centre rings. MaximumFrameOverlap is used between the inner ring and the
            // face.
            float MaximumFaceOverlap = this._GaugeRuntimeData.GaugeRadius * GaugeViewOverlapFactor;
            float MaximumFrameOverlap = this._GaugeRuntimeData.GaugeRadius * GaugeViewOverlapFactor;
            // MaximumFaceOverlap is also subtracted for the centre and inner rings, so a zero
            // outer frame size removes that overlap from all three. Each ring then starts exactly
            // where the previous one ends.
            if (this._GaugeRuntimeData.OuterFrame_Size == 0)
            {
                MaximumFaceOverlap = 0;
            }
            // With no inner frame, the face radius equals InnerBezel_InnerRadius, and the two meet
            // without a shared band.
            if (this._GaugeRuntimeData.InnerFrame_Size == 0)
            {
                MaximumFrameOverlap = 0;
            }

            this._GaugeRuntimeData.bDrawOuterFrame = GaugeOptions.GetOptionValueBool(DlGaugeOption.OuterFrame_Enabled);
            // The rings are laid out from GaugeRadius inward, each outer radius derived from the
            // previous inner radius. With GaugeRadius 150, size options 0.1, 0.05 and 0.05 (15,
            // 7.5 and 7.5 px), and overlaps o and p: the outer ring runs from 150 to 135 − o, the
            // centre ring from 135 to 127.5 − o, the inner ring from 127.5 to 120 − p, and the
            // face radius is 120.
            this._GaugeRuntimeData.OuterBezel_OuterRadius = this._GaugeRuntimeData.GaugeRadius;
            this._GaugeRuntimeData.OuterBezel_InnerRadius = this._GaugeRuntimeData.OuterBezel_OuterRadius - this._GaugeRuntimeData.OuterFrame_Size - MaximumFaceOverlap;

            this._GaugeRuntimeData.bDrawCenterFrame = GaugeOptions.GetOptionValueBool(DlGaugeOption.CenterFrame_Enabled);
            // Adding the overlap back puts the centre ring's outer edge on the nominal boundary
            // (135 in the example). The outer ring therefore reaches o pixels beneath it.
            this._GaugeRuntimeData.CenterBezel_OuterRadius = this._GaugeRuntimeData.OuterBezel_InnerRadius + MaximumFaceOverlap;
            this._GaugeRuntimeData.CenterBezel_InnerRadius = this._GaugeRuntimeData.CenterBezel_OuterRadius - this._GaugeRuntimeData.CenterFrame_Size - MaximumFaceOverlap;

            this._GaugeRuntimeData.bDrawInnerFrame = GaugeOptions.GetOptionValueBool(DlGaugeOption.InnerFrame_Enabled);
            // The inner ring likewise starts on its nominal boundary, 127.5 in the example, with
            // the centre ring reaching o pixels inside it.
            this._GaugeRuntimeData.InnerBezel_OuterRadius = this._GaugeRuntimeData.CenterBezel_InnerRadius + MaximumFaceOverlap;
            this._GaugeRuntimeData.InnerBezel_InnerRadius = this._GaugeRuntimeData.InnerBezel_OuterRadius - this._GaugeRuntimeData.InnerFrame_Size - MaximumFrameOverlap;

            // The size fields are replaced with the actual ring widths including overlap: 15 + o,
            // 7.5 + o and 7.5 + p in the example. From here on they no longer equal option ×
            // GaugeRadius, and they are only valid because the radii above were computed first.
            this._GaugeRuntimeData.OuterFrame_Size = this._GaugeRuntimeData.OuterBezel_OuterRadius - this._GaugeRuntimeData.OuterBezel_InnerRadius;
            this._GaugeRuntimeData.CenterFrame_Size = this._GaugeRuntimeData.CenterBezel_OuterRadius - this._GaugeRuntimeData.CenterBezel_InnerRadius;
            this._GaugeRuntimeData.InnerFrame_Size = this._GaugeRuntimeData.InnerBezel_OuterRadius - this._GaugeRuntimeData.InnerBezel_InnerRadius;

            this._GaugeRuntimeData.bDrawFace = GaugeOptions.GetOptionValueBool(DlGaugeOption.Face_Enabled);
            // The face radius lands on the nominal inner boundary, 120 in the example, so the
            // inner ring covers the outer p pixels of the face.
            this._GaugeRuntimeData.FaceRadius = this._GaugeRuntimeData.InnerBezel_InnerRadius + MaximumFrameOverlap;

            // Tick radii scale with GaugeRadius, while lengths, label offsets and text sizes scale
            // with GaugeSize. A radius option of 1 reaches the gauge edge, but a length option of
            // 1 equals the full shorter side.
            this._GaugeRuntimeData.TickSettings.bDrawLargeTicks = GaugeOptions.GetOptionValueBool(DlGaugeOption.LargeTick_TicksEnabled);
            this._GaugeRuntimeData.TickSettings.bDrawLargeTickBaseline = GaugeOptions.GetOptionValueBool(DlGaugeOption.LargeTick_BaselineEnabled);
            this._GaugeRuntimeData.TickSettings.LargeTickRadius = this._GaugeRuntimeData.GaugeRadius * GaugeOptions.GetOptionValueFloat(DlGaugeOption.LargeTick_Radius);
            this._GaugeRuntimeData.TickSettings.LargeTickLength = this._GaugeRuntimeData.GaugeSize * GaugeOptions.GetOptionValueFloat(DlGaugeOption.LargeTick_Length);
            this._GaugeRuntimeData.TickSettings.LargeTickType = (DlTickMarkType)GaugeOptions.GetOptionValueObject(DlGaugeOption.LargeTick_Type);
            this._GaugeRuntimeData.TickSettings.LargeTickPosition = (DlTickMarkPosition)GaugeOptions.GetOptionValueObject(DlGaugeOption.LargeTick_Position);
            // Widths use a tenth of GaugeSize as their unit. With GaugeSize 300, a width option of
            // 0.1 gives 30 × 0.1 = 3 px.
            this._GaugeRuntimeData.TickSettings.LargeTickWidth = (this._GaugeRuntimeData.GaugeSize / 10) * GaugeOptions.GetOptionValueFloat(DlGaugeOption.LargeTick_Width);
            this._GaugeRuntimeData.TickSettings.bDrawLargeTickLabels = GaugeOptions.GetOptionValueBool(DlGaugeOption.LargeTick_LabelsEnabled);
            this._GaugeRuntimeData.TickSettings.LargeTickLabelOffset = this._GaugeRuntimeData.GaugeSize * GaugeOptions.GetOptionValueFloat(DlGaugeOption.LargeTick_LabelOffset);
            this._GaugeRuntimeData.TickSettings.LargeTickLabelType = (DlTickLabelType)GaugeOptions.GetOptionValueObject(DlGaugeOption.LargeTick_LabelType);
            this._GaugeRuntimeData.TickSettings.LargeTickLabelPosition = (DlTickMarkPosition)GaugeOptions.GetOptionValueObject(DlGaugeOption.LargeTick_LabelPosition);
            // Tick label fonts set FakeBoldText to false explicitly, which the title, subtitle and
            // LCD fonts do not.
            this._GaugeRuntimeData.TickSettings.LargeTickFontInfo = new DlGraphicsFontInfo
            {
                FakeBoldText = false,
                TextSize = this._GaugeRuntimeData.GaugeSize * GaugeOptions.GetOptionValueFloat(DlGaugeOption.LargeTick_LabelTextSize),
                Typeface = SKTypeface.FromFamilyName(GaugeOptions.GetOptionValueString(DlGaugeOption.LargeTick_LabelTypeface_FamilyName), (SKFontStyleWeight)GaugeOptions.GetOptionValueObject(DlGaugeOption.LargeTick_LabelTypeface_Weight), (SKFontStyleWidth)GaugeOptions.GetOptionValueObject(DlGaugeOption.LargeTick_LabelTypeface_Width), (SKFontStyleSlant)GaugeOptions.GetOptionValueObject(DlGaugeOption.LargeTick_LabelTypeface_Slant)),
            };

            // Medium ticks use the same scaling rules as large ticks, with their own options.
            this._GaugeRuntimeData.TickSettings.bDrawMediumTicks = GaugeOptions.GetOptionValueBool(DlGaugeOption.MediumTick_TicksEnabled);
            this._GaugeRuntimeData.TickSettings.bDrawMediumTickBaseline = GaugeOptions.GetOptionValueBool(DlGaugeOption.MediumTick_BaselineEnabled);
            this._GaugeRuntimeData.TickSettings.MediumTickRadius = this._GaugeRuntimeData.GaugeRadius * GaugeOptions.GetOptionValueFloat(DlGaugeOption.MediumTick_Radius);
            this._GaugeRuntimeData.TickSettings.MediumTickLength = this._GaugeRuntimeData.GaugeSize * GaugeOptions.GetOptionValueFloat(DlGaugeOption.MediumTick_Length);
            this._GaugeRuntimeData.TickSettings.MediumTickType = (DlTickMarkType)GaugeOptions.GetOptionValueObject(DlGaugeOption.MediumTick_Type);
            this._GaugeRuntimeData.TickSettings.MediumTickPosition = (DlTickMarkPosition)GaugeOptions.GetOptionValueObject(DlGaugeOption.MediumTick_Position);
            this._GaugeRuntimeData.TickSettings.MediumTickWidth = (this._GaugeRuntimeData.GaugeSize / 10) * GaugeOptions.GetOptionValueFloat(DlGaugeOption.MediumTick_Width);
            this._GaugeRuntimeData.TickSettings.bDrawMediumTickLabels = GaugeOptions.GetOptionValueBool(DlGaugeOption.MediumTick_LabelsEnabled);
            this._GaugeRuntimeData.TickSettings.MediumTickLabelOffset = this._GaugeRuntimeData.GaugeSize * GaugeOptions.GetOptionValueFloat(DlGaugeOption.MediumTick_LabelOffset);
            this._GaugeRuntimeData.TickSettings.MediumTickLabelType = (DlTickLabelType)GaugeOptions.GetOptionValueObject(DlGaugeOption.MediumTick_LabelType);
            this._GaugeRuntimeData.TickSettings.MediumTickLabelPosition = (DlTickMarkPosition)GaugeOptions.GetOptionValueObject(DlGaugeOption.MediumTick_LabelPosition);
            this._GaugeRuntimeData.TickSettings.MediumTickFontInfo = new DlGraphicsFontInfo
            {
                FakeBoldText = false,
                TextSize = this._GaugeRuntimeData.GaugeSize * GaugeOptions.GetOptionValueFloat(DlGaugeOption.MediumTick_LabelTextSize),
                Typeface = SKTypeface.FromFamilyName(GaugeOptions.GetOptionValueString(DlGaugeOption.MediumTick_LabelTypeface_FamilyName), (SKFontStyleWeight)GaugeOptions.GetOptionValueObject(DlGaugeOption.MediumTick_LabelTypeface_Weight), (SKFontStyleWidth)GaugeOptions.GetOptionValueObject(DlGaugeOption.MediumTick_LabelTypeface_Width), (SKFontStyleSlant)GaugeOptions.GetOptionValueObject(DlGaugeOption.MediumTick_LabelTypeface_Slant)),
            };

            // Small ticks follow the same pattern, so the three tick sizes differ only through
            // their option values.
            this._GaugeRuntimeData.TickSettings.bDrawSmallTicks = GaugeOptions.GetOptionValueBool(DlGaugeOption.SmallTick_TicksEnabled);
            this._GaugeRuntimeData.TickSettings.bDrawSmallTickBaseline = GaugeOptions.GetOptionValueBool(DlGaugeOption.SmallTick_BaselineEnabled);
            this._GaugeRuntimeData.TickSettings.SmallTickRadius = this._GaugeRuntimeData.GaugeRadius * GaugeOptions.GetOptionValueFloat(DlGaugeOption.SmallTick_Radius);
            this._GaugeRuntimeData.TickSettings.SmallTickLength = this._GaugeRuntimeData.GaugeSize * GaugeOptions.GetOptionValueFloat(DlGaugeOption.SmallTick_Length);
            this._GaugeRuntimeData.TickSettings.SmallTickType = (DlTickMarkType)GaugeOptions.GetOptionValueObject(DlGaugeOption.SmallTick_Type);
            this._GaugeRuntimeData.TickSettings.SmallTickPosition = (DlTickMarkPosition)GaugeOptions.GetOptionValueObject(DlGaugeOption.SmallTick_Position);
            this._GaugeRuntimeData.TickSettings.SmallTickWidth = (this._GaugeRuntimeData.GaugeSize / 10) * GaugeOptions.GetOptionValueFloat(DlGaugeOption.SmallTick_Width);
            this._GaugeRuntimeData.TickSettings.bDrawSmallTickLabels = GaugeOptions.GetOptionValueBool(DlGaugeOption.SmallTick_LabelsEnabled);
            this._GaugeRuntimeData.TickSettings.SmallTickLabelOffset = this._GaugeRuntimeData.GaugeSize * GaugeOptions.GetOptionValueFloat(DlGaugeOption.SmallTick_LabelOffset);
            this._GaugeRuntimeData.TickSettings.SmallTickLabelType = (DlTickLabelType)GaugeOptions.GetOptionValueObject(DlGaugeOption.SmallTick_LabelType);
            this._GaugeRuntimeData.TickSettings.SmallTickLabelPosition = (DlTickMarkPosition)GaugeOptions.GetOptionValueObject(DlGaugeOption.SmallTick_LabelPosition);
            this._GaugeRuntimeData.TickSettings.SmallTickFontInfo = new DlGraphicsFontInfo
            {
                FakeBoldText = false,
                TextSize = this._GaugeRuntimeData.GaugeSize * GaugeOptions.GetOptionValueFloat(DlGaugeOption.SmallTick_LabelTextSize),
                Typeface = SKTypeface.FromFamilyName(GaugeOptions.GetOptionValueString(DlGaugeOption.SmallTick_LabelTypeface_FamilyName), (SKFontStyleWeight)GaugeOptions.GetOptionValueObject(DlGaugeOption.SmallTick_LabelTypeface_Weight), (SKFontStyleWidth)GaugeOptions.GetOptionValueObject(DlGaugeOption.SmallTick_LabelTypeface_Width), (SKFontStyleSlant)GaugeOptions.GetOptionValueObject(DlGaugeOption.SmallTick_LabelTypeface_Slant)),
            };

            // Pointer radii are fractions of GaugeRadius measured from the centre, while pointer
            // width is a fraction of GaugeSize.
            this._GaugeRuntimeData.bDrawPointer = GaugeOptions.GetOptionValueBool(DlGaugeOption.Pointer_Enabled);
            this._GaugeRuntimeData.PointerOuterRadius = this._GaugeRuntimeData.GaugeRadius * GaugeOptions.GetOptionValueFloat(DlGaugeOption.Pointer_OuterRadius);
            this._GaugeRuntimeData.PointerInnerRadius = this._GaugeRuntimeData.GaugeRadius * GaugeOptions.GetOptionValueFloat(DlGaugeOption.Pointer_InnerRadius);
            this._GaugeRuntimeData.PointerWidth = this._GaugeRuntimeData.GaugeSize * GaugeOptions.GetOptionValueFloat(DlGaugeOption.Pointer_Width);
            // The pointer cap radius is a fraction of GaugeRadius. Its two frame widths stay local
            // and are not stored in the runtime data.
            this._GaugeRuntimeData.PointerCap_Radius = this._GaugeRuntimeData.GaugeRadius * GaugeOptions.GetOptionValueFloat(DlGaugeOption.PointerMount_Radius);
            float PointerCap_OuterFrame_Size = this._GaugeRuntimeData.GaugeRadius * GaugeOptions.GetOptionValueFloat(DlGaugeOption.PointerMount_OuterFrame_Size);
            float PointerCap_InnerFrame_Size = this._GaugeRuntimeData.GaugeRadius * GaugeOptions.GetOptionValueFloat(DlGaugeOption.PointerMount_InnerFrame_Size);
            // The cap repeats the bezel scheme with two rings, but its overlaps scale with
            // PointerCap_Radius rather than GaugeRadius. A small cap therefore gets a
            // proportionally small overlap.
            float PointerCap_MaximumFaceOverlap = this._GaugeRuntimeData.PointerCap_Radius * GaugeViewOverlapFactor;
            float PointerCap_MaximumFrameOverlap = this._GaugeRuntimeData.PointerCap_Radius * GaugeViewOverlapFactor;
            if (PointerCap_OuterFrame_Size == 0)
            {
                PointerCap_MaximumFaceOverlap = 0;
            }
            if (PointerCap_InnerFrame_Size == 0)
            {
                PointerCap_MaximumFrameOverlap = 0;
            }

            // With a cap radius of 20, ring widths 3 and 2, and overlaps q and r: the outer ring
            // runs from 20 to 17 − q, the inner ring from 17 to 15 − r, and the cap face radius is
            // 15.
            this._GaugeRuntimeData.PointerCap_OuterBezel_OuterRadius = this._GaugeRuntimeData.PointerCap_Radius;
            this._GaugeRuntimeData.PointerCap_OuterBezel_InnerRadius = this._GaugeRuntimeData.PointerCap_OuterBezel_OuterRadius - PointerCap_OuterFrame_Size - PointerCap_MaximumFaceOverlap;

            this._GaugeRuntimeData.PointerCap_InnerBezel_OuterRadius = this._GaugeRuntimeData.PointerCap_OuterBezel_InnerRadius + PointerCap_MaximumFaceOverlap;
            this._GaugeRuntimeData.PointerCap_InnerBezel_InnerRadius = this._GaugeRuntimeData.PointerCap_InnerBezel_OuterRadius - PointerCap_InnerFrame_Size - PointerCap_MaximumFrameOverlap;

            this._GaugeRuntimeData.PointerCap_FaceRadius = this._GaugeRuntimeData.PointerCap_InnerBezel_InnerRadius + PointerCap_MaximumFrameOverlap;

            // Both LCD flags are read here, but the LCD geometry below is computed whether or not
            // they are set.
            this._GaugeRuntimeData.bDrawLcd = GaugeOptions.GetOptionValueBool(DlGaugeOption.LCD_Enabled);
            this._GaugeRuntimeData.bDrawLcdFrame = GaugeOptions.GetOptionValueBool(DlGaugeOption.LCD_FrameEnabled);

            // The LCD centre uses the same fraction-of-square mapping as the title, so 0.5 and 0.5
            // place it at the gauge centre.
            var LcdCenterPoint = new SKPoint(this._GaugeRuntimeData.GaugeCenterPoint.X + this._GaugeRuntimeData.GaugeSize * (GaugeOptions.GetOptionValueFloat(DlGaugeOption.LCD_CenterX) - 0.5f),
                                             this._GaugeRuntimeData.GaugeCenterPoint.Y + this._GaugeRuntimeData.GaugeSize * (GaugeOptions.GetOptionValueFloat(DlGaugeOption.LCD_CenterY) - 0.5f));

            // Width and height are both fractions of GaugeSize. The LCD therefore keeps its
            // proportions when the paint area changes shape.
            var LcdWidth = this._GaugeRuntimeData.GaugeSize * GaugeOptions.GetOptionValueFloat(DlGaugeOption.LCD_Width);
            var LcdHeight = this._GaugeRuntimeData.GaugeSize * GaugeOptions.GetOptionValueFloat(DlGaugeOption.LCD_Height);

            // LcdRect is centred on LcdCenterPoint. With GaugeSize 300, a width option of 0.4 and
            // a height option of 0.1, it is 120 by 30.
            this._GaugeRuntimeData.LcdRect = new SKRect
            {
                Left = LcdCenterPoint.X - LcdWidth / 2,
                Top = LcdCenterPoint.Y - LcdHeight / 2,

                Right = LcdCenterPoint.X + LcdWidth / 2,
                Bottom = LcdCenterPoint.Y + LcdHeight / 2,
            };
            // The corner radius is a fraction of half the shorter LCD side. For a 120 by 30 LCD,
            // an option of 1 gives 15 (fully rounded ends) and 0 gives square corners.
            this._GaugeRuntimeData.LcdCornerRadius = Math.Min(this._GaugeRuntimeData.LcdRect.Width, this._GaugeRuntimeData.LcdRect.Height) / 2 * GaugeOptions.GetOptionValueFloat(DlGaugeOption.LCD_CornerRadius);
            // Frame thickness scales with GaugeSize, not with the LCD size. A narrow LCD on a
            // large gauge therefore still gets a thick frame.
            this._GaugeRuntimeData.LcdFrameThickness = this._GaugeRuntimeData.GaugeSize * GaugeOptions.GetOptionValueFloat(DlGaugeOption.LCD_FrameThickness);

            // The text area spans exactly the LCD rectangle. Because SKRect is a struct, it is a
            // separate value that can be changed without affecting LcdRect.
            this._GaugeRuntimeData.LcdTextRect = new SKRect
            {
                Left = this._GaugeRuntimeData.LcdRect.Left,
                Top = this._GaugeRuntimeData.LcdRect.Top,

                Right = this._GaugeRuntimeData.LcdRect.Right,
                Bottom = this._GaugeRuntimeData.LcdRect.Bottom,
            };

            // LCD text size is a fraction of GaugeSize, independent of the LCD height, so a large
            // text option can exceed the LCD box.
            this._GaugeRuntimeData.LcdTextFontInfo = new DlGraphicsFontInfo
            {
                TextSize = this._GaugeRuntimeData.GaugeSize * GaugeOptions.GetOptionValueFloat(DlGaugeOption.LCDText_TextSize),
                Typeface = SKTypeface.FromFamilyName(GaugeOptions.GetOptionValueString(DlGaugeOption.LCDText_Typeface_FamilyName), (SKFontStyleWeight)GaugeOptions.GetOptionValueObject(DlGaugeOption.LCDText_Typeface_Weight), (SKFontStyleWidth)GaugeOptions.GetOptionValueObject(DlGaugeOption.LCDText_Typeface_Width), (SKFontStyleSlant)GaugeOptions.GetOptionValueObject(DlGaugeOption.LCDText_Typeface_Slant)),
            };

            // Alignment decides where the value sits inside LcdTextRect.
            this._GaugeRuntimeData.LcdTextOptions = new DlTextOptions
            {
                HorizontalAlignment = (DlTextHorizontalAlignment)GaugeOptions.GetOptionValueObject(DlGaugeOption.LCDText_HorizontalAlignment),
                VerticalAlignment = (DlTextVerticalAlignment)GaugeOptions.GetOptionValueObject(DlGaugeOption.LCDText_VerticalAlignment),
            };
        }

        /// <summary>
        /// Paints the static layers of the dial. It is the only routine in this file that
        /// recomputes _GaugeRuntimeData, so it must run before the foreground routine whenever the
        /// size or options change.
        /// </summary>
        protected internal void RenderGaugeBackground_SensorTap_SimpleFlat_Dial(DlGraphicsPaintInfo paintInfo)
        {
            GaugeView_CalculateRuntimeData(paintInfo);
            // Tick layout runs right after the runtime data is refreshed, so it sees the current
            // sizes.
            TickHelper_CalculateRadialTicks();

            // Later calls paint over earlier ones: outer frame, face, inner frame over the face
            // edge, colour bands, ticks from small to large, LCD frame and face, and finally the
            // titles on top.
            SensorTap_SimpleFlat_RenderOuterFrame(paintInfo);
            SensorTap_SimpleFlat_RenderFace(paintInfo);
            SensorTap_SimpleFlat_RenderInnerFrame(paintInfo);
            Basic_RenderRadialColorBands(paintInfo);
            // Each tick call receives three path builders, for a single tick, the baseline and the
            // label, so the same tick helper can draw every size with the basic shapes.
            TickHelper_RenderTicks_Small(paintInfo, Basic_SmallTick_GetSingleTickPath, Basic_SmallTick_GetTickBaselinePath, Basic_SmallTick_GetTickLabelPath);
            TickHelper_RenderTicks_Medium(paintInfo, Basic_MediumTick_GetSingleTickPath, Basic_MediumTick_GetTickBaselinePath, Basic_MediumTick_GetTickLabelPath);
            TickHelper_RenderTicks_Large(paintInfo, Basic_LargeTick_GetSingleTickPath, Basic_LargeTick_GetTickBaselinePath, Basic_LargeTick_GetTickLabelPath);
            Basic_RenderLcdFrame(paintInfo);
            Basic_RenderLcdFace(paintInfo);
            Basic_RenderTitleText(paintInfo, GaugeSettings.Title);
            Basic_RenderSubtitleText(paintInfo, GaugeSettings.Subtitle);
        }

        /// <summary>
        /// Paints the parts that change with the value. It reuses the geometry left by the last
        /// background call and does not recompute it.
        /// </summary>
        protected internal void RenderGaugeForeground_SensorTap_SimpleFlat_Dial(DlGraphicsPaintInfo paintInfo)
        {
            SensorTap_SimpleFlat_RenderRadialMarkers(paintInfo);
            SensorTap_SimpleFlat_RenderRadialPointerAndMount(paintInfo);
            // The LCD text is drawn last, so it stays above the markers and the pointer.
            Basic_RenderLcdText(paintInfo, GaugeSettings.GetDisplayStringForDouble(_LcdValue.Value, false));
        }

        /// <summary>
        /// Paints the face as a filled circle of FaceRadius around GaugeCenterPoint, or does
        /// nothing when bDrawFace is false.
        /// </summary>
        protected internal void SensorTap_SimpleFlat_RenderFace(DlGraphicsPaintInfo paintInfo)
        {
            if (_GaugeRuntimeData.bDrawFace)
            {
                var FacePath = new SKPath();
                var FaceRect = new SKRect();
                // FaceRect is only used for its midpoint, which equals GaugeCenterPoint, as the
                // rotation pivot.
                FaceRect.Left = _GaugeRuntimeData.GaugeCenterPoint.X - _GaugeRuntimeData.FaceRadius;
                FaceRect.Top = _GaugeRuntimeData.GaugeCenterPoint.Y - _GaugeRuntimeData.FaceRadius;
                FaceRect.Right = _GaugeRuntimeData.GaugeCenterPoint.X + _GaugeRuntimeData.FaceRadius;
                FaceRect.Bottom = _GaugeRuntimeData.GaugeCenterPoint.Y + _GaugeRuntimeData.FaceRadius;

                FacePath.AddCircle(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y, _GaugeRuntimeData.FaceRadius);
                // The frame direction option is unboxed to its enum and then converted to int.
                // That int is used directly as a rotation in degrees.
                int FrameDirection = (int)(DlGaugeOptionFrameDirection)GaugeOptions.GetOptionValueObject(DlGaugeOption.Frame_Direction);
                // Rotating a circle about its own centre leaves its outline unchanged. Only
                // orientation-dependent properties of the path, such as where its contour starts,
                // turn with it.
                FacePath.Transform(SKMatrix.CreateRotationDegrees(FrameDirection, FaceRect.MidX, FaceRect.MidY));
                // The Face theme paint decides how the path is filled.
                _GaugeSettings.GetGaugePaint(DlThemePaint.Face).RenderPaint(paintInfo, FacePath);
                // The native path is released after painting.
                FacePath.Dispose();
            }
        }

        /// <summary>
        /// Paints the inner frame as a ring between InnerBezel_InnerRadius and
        /// InnerBezel_OuterRadius, or does nothing when bDrawInnerFrame is false.
        /// </summary>
        protected internal void SensorTap_SimpleFlat_RenderInnerFrame(DlGraphicsPaintInfo paintInfo)
        {
            if (_GaugeRuntimeData.bDrawInnerFrame)
            {
                // Save is paired with Restore in the finally block, so any canvas state changed
                // while painting is undone even if painting throws.
                paintInfo.Canvas.Save();

                var FramePath = new SKPath();
                var DrawRect = new SKRect();
                var ClipRect = new SKRect();

                DrawRect.Left = _GaugeRuntimeData.GaugeCenterPoint.X - _GaugeRuntimeData.InnerBezel_InnerRadius;
                DrawRect.Top = _GaugeRuntimeData.GaugeCenterPoint.Y - _GaugeRuntimeData.InnerBezel_InnerRadius;
                DrawRect.Right = _GaugeRuntimeData.GaugeCenterPoint.X + _GaugeRuntimeData.InnerBezel_InnerRadius;
                DrawRect.Bottom = _GaugeRuntimeData.GaugeCenterPoint.Y + _GaugeRuntimeData.InnerBezel_InnerRadius;
                // ClipRect is used only for its midpoint, the rotation pivot, which is
                // GaugeCenterPoint.
                ClipRect.Left = _GaugeRuntimeData.GaugeCenterPoint.X - _GaugeRuntimeData.InnerBezel_OuterRadius;
                ClipRect.Top = _GaugeRuntimeData.GaugeCenterPoint.Y - _GaugeRuntimeData.InnerBezel_OuterRadius;
                ClipRect.Right = _GaugeRuntimeData.GaugeCenterPoint.X + _GaugeRuntimeData.InnerBezel_OuterRadius;
                ClipRect.Bottom = _GaugeRuntimeData.GaugeCenterPoint.Y + _GaugeRuntimeData.InnerBezel_OuterRadius;

                // The outer circle uses the default clockwise direction and the inner circle runs
                // counter-clockwise. Under Skia's default winding fill, the opposite directions
                // cancel inside the inner circle, leaving a ring from 120 − p to 127.5 in the
                // example.
                FramePath.AddCircle(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y, _GaugeRuntimeData.InnerBezel_OuterRadius);
                FramePath.AddCircle(_GaugeRuntimeData.GaugeCenterPoint.X, _GaugeRuntimeData.GaugeCenterPoint.Y, _GaugeRuntimeData.InnerBezel_InnerRadius, SKPathDirection.CounterClockwise);
                int FrameDirection = (int)(DlGaugeOptionFrameDirection)GaugeOptions.GetOptionValueObject(DlGaugeOption.Frame_Direction);
                // The same rotation as the face keeps both paths oriented alike, so
                // direction-dependent paint lines up across the face and the frame.
                FramePath.Transform(SKMatrix.CreateRotationDegrees(FrameDirection, ClipRect.MidX, ClipRect.MidY));
                try
                {
                    // The InnerFrame theme paint fills the ring. Any exception still reaches the
                    // finally block below.
                    _GaugeSettings.GetGaugePaint(DlThemePaint.InnerFrame).RenderPaint(paintInfo, FramePath);
                }
                finally
                {
                    // Disposing the path before restoring the canvas is safe because the path is
                    // no longer used once painting has finished.
                    FramePath.Dispose();
                    paintInfo.Canvas.Restore();
                }
            }
        }

        #endregion
    }
}
