/*
 * Holds one configurable paint effect for SkiaSharp drawing. The effect type selects two
 * delegates: a pre-effect that changes an SKPaint before the caller draws with it, by adding an
 * image filter or shader, and a post-effect that draws extra content for an SKPath straight onto
 * the canvas. Four parameters (coverage, intensity, position and direction) are clamped to [-1, 1]
 * by their setters. Each effect maps them to its own sizes, offsets, stops or styles, usually
 * scaled by the display density. ApplyPaintPreEffect re-selects both delegates from the type on
 * every call, but RenderPaintPostEffect uses whatever pair was last selected.
 */
using System.Collections.Generic;
using SkiaSharp;

namespace EvraNo.Graphics
{
    /// <summary>
    /// Effect settings plus the delegate pair chosen from them. Most effects read only the first
    /// color of the list. The three gradient effects use every color, each at its own offset.
    /// </summary>
    public class DlPaintEffect
    {
        /// <summary>
        /// Signature of the step that changes an SKPaint in place before it is used; it draws
        /// nothing itself.
        /// </summary>
        protected internal delegate void ApplyPaintPreEffectDelegateType(DlGraphicsPaintInfo paintInfo, SKPaint paint);
        /// <summary>
        /// Signature of the step that draws onto paintInfo.Canvas using the given path, with a
        /// paint of its own.
        /// </summary>
        protected internal delegate void RenderPaintPostEffectDelegateType(DlGraphicsPaintInfo paintInfo, SKPath path);

        /// <summary>
        /// Chosen by SetPaintEffectDelegate. The default constructor sets it directly, and the
        /// other constructors set it through the EffectType setter, so it is never left unset after
        /// construction.
        /// </summary>
        protected internal ApplyPaintPreEffectDelegateType ApplyPaintPreEffectDelegate;
        protected internal RenderPaintPostEffectDelegateType RenderPaintPostEffectDelegate;

        /// <summary>
        /// Writing this field directly does not update the delegates; only the EffectType setter,
        /// SetPaintEffectDelegate or a later ApplyPaintPreEffect call re-syncs them.
        /// </summary>
        protected internal DlPaintEffectType _PaintEffectType;
        /// <summary>
        /// Every constructor creates a new list. An empty list makes the single-color helpers fall
        /// back to transparent and makes the outline effects draw nothing.
        /// </summary>
        protected internal List<DlColor> _PaintEffectColorList;
        /// <summary>
        /// The four parameter fields hold values in [-1, 1] when written through their properties;
        /// direct field writes skip that clamping.
        /// </summary>
        protected internal float _PaintEffectCoverage;
        protected internal float _PaintEffectIntensity;
        protected internal float _PaintEffectPosition;
        protected internal float _PaintEffectDirection;

        /// <summary>
        /// Assigning a type takes effect immediately, because the setter reselects both delegates.
        /// </summary>
        public DlPaintEffectType EffectType
        {
            get => _PaintEffectType;

            set
            {
                _PaintEffectType = value;
                SetPaintEffectDelegate();
            }
        }

        /// <summary>
        /// The setter keeps the given list reference, so later changes to that list are seen by
        /// every effect that reads it.
        /// </summary>
        public List<DlColor> EffectColorList
        {
            get => _PaintEffectColorList;
            set => _PaintEffectColorList = value;
        }

        public float EffectCoverage
        {
            get => _PaintEffectCoverage;

            set
            {
                // Out-of-range values are pinned to the nearest bound, for example 1.5 becomes 1
                // and -3 becomes -1. The other three parameter setters follow the same rule.
                if (value < -1)
                    _PaintEffectCoverage = -1;
                else if (value > 1)
                    _PaintEffectCoverage = 1;
                else
                    _PaintEffectCoverage = value;
            }
        }

        /// <summary>
        /// Intensity drives blur and shadow sigma, noise octaves, stroke cap choice, the tiled
        /// picture scale and the fade factor of the single-color shadows.
        /// </summary>
        public float EffectIntensity
        {
            get => _PaintEffectIntensity;

            set
            {
                if (value < -1)
                    _PaintEffectIntensity = -1;
                else if (value > 1)
                    _PaintEffectIntensity = 1;
                else
                    _PaintEffectIntensity = value;
            }
        }

        /// <summary>
        /// Position drives the drop-shadow vertical offset, the light height, the stroke join, the
        /// dash length and the tile shadow offset.
        /// </summary>
        public float EffectPosition
        {
            get => _PaintEffectPosition;

            set
            {
                if (value < -1)
                    _PaintEffectPosition = -1;
                else if (value > 1)
                    _PaintEffectPosition = 1;
                else
                    _PaintEffectPosition = value;
            }
        }

        /// <summary>
        /// Direction drives rotations (sweep gradient, light angle, tiled pictures), the miter
        /// limit and the dash gap.
        /// </summary>
        public float EffectDirection
        {
            get => _PaintEffectDirection;

            set
            {
                if (value < -1)
                    _PaintEffectDirection = -1;
                else if (value > 1)
                    _PaintEffectDirection = 1;
                else
                    _PaintEffectDirection = value;
            }
        }

        /// <summary>
        /// Builds a no-op effect: all four parameters keep their default of 0, and both delegates
        /// are set directly to the no-op handlers.
        /// </summary>
        public DlPaintEffect()
        {
            _PaintEffectType = DlPaintEffectType.None;
            _PaintEffectColorList = new List<DlColor>();

            ApplyPaintPreEffectDelegate = ApplyPaintPreEffect_None;
            RenderPaintPostEffectDelegate = RenderPaintPostEffect_None;
        }

        /// <summary>
        /// Parameters stay at 0, which most effects map to mid-range values, for example a blur
        /// sigma of 5 times the density.
        /// </summary>
        public DlPaintEffect(DlPaintEffectType effectType)
        {
            EffectType = effectType;
            _PaintEffectColorList = new List<DlColor>();
        }

        /// <summary>
        /// The single color becomes the first and only entry of the list.
        /// </summary>
        public DlPaintEffect(DlPaintEffectType effectType, DlColor effectColor)
        {
            EffectType = effectType;
            _PaintEffectColorList = new List<DlColor> { effectColor };
        }

        /// <summary>
        /// The properties clamp coverage and intensity; position and direction stay at 0.
        /// </summary>
        public DlPaintEffect(DlPaintEffectType effectType, DlColor effectColor, float effectCoverage, float effectIntensity)
        {
            EffectType = effectType;
            _PaintEffectColorList = new List<DlColor> { effectColor };
            EffectCoverage = effectCoverage;
            EffectIntensity = effectIntensity;
        }

        /// <summary>
        /// All four parameters go through their clamping setters, so out-of-range arguments are
        /// pinned to [-1, 1].
        /// </summary>
        public DlPaintEffect(DlPaintEffectType effectType, DlColor effectColor, float effectCoverage, float effectIntensity, float effectPosition, float effectDirection)
        {
            EffectType = effectType;
            _PaintEffectColorList = new List<DlColor> { effectColor };
            EffectCoverage = effectCoverage;
            EffectIntensity = effectIntensity;
            EffectPosition = effectPosition;
            EffectDirection = effectDirection;
        }

        /// <summary>
        /// Maps the type to one pre-effect and one post-effect handler. Every type listed has
        /// exactly one real handler, on one side or the other, and the no-op handler on the other
        /// side.
        /// </summary>
        protected internal void SetPaintEffectDelegate()
        {
            switch (_PaintEffectType)
            {
                // The gradients, the directional and round shadows, the inner drop shadow, the
                // outlines and the pictures all draw after the fact, so their pre-effect is the
                // no-op.
                case DlPaintEffectType.GradientLinear:
                    ApplyPaintPreEffectDelegate = ApplyPaintPreEffect_None;
                    RenderPaintPostEffectDelegate = RenderPaintPostEffect_LinearGradient;
                    break;

                case DlPaintEffectType.GradientRadial:
                    ApplyPaintPreEffectDelegate = ApplyPaintPreEffect_None;
                    RenderPaintPostEffectDelegate = RenderPaintPostEffect_RadialGradient;
                    break;

                case DlPaintEffectType.GradientSweep:
                    ApplyPaintPreEffectDelegate = ApplyPaintPreEffect_None;
                    RenderPaintPostEffectDelegate = RenderPaintPostEffect_SweepGradient;
                    break;

                case DlPaintEffectType.ShadowLeft:
                    ApplyPaintPreEffectDelegate = ApplyPaintPreEffect_None;
                    RenderPaintPostEffectDelegate = RenderPaintPostEffect_ShadowLeft;
                    break;

                case DlPaintEffectType.ShadowTop:
                    ApplyPaintPreEffectDelegate = ApplyPaintPreEffect_None;
                    RenderPaintPostEffectDelegate = RenderPaintPostEffect_ShadowTop;
                    break;

                case DlPaintEffectType.ShadowRight:
                    ApplyPaintPreEffectDelegate = ApplyPaintPreEffect_None;
                    RenderPaintPostEffectDelegate = RenderPaintPostEffect_ShadowRight;
                    break;

                case DlPaintEffectType.ShadowBottom:
                    ApplyPaintPreEffectDelegate = ApplyPaintPreEffect_None;
                    RenderPaintPostEffectDelegate = RenderPaintPostEffect_ShadowBottom;
                    break;

                case DlPaintEffectType.ShadowTopLeft:
                    ApplyPaintPreEffectDelegate = ApplyPaintPreEffect_None;
                    RenderPaintPostEffectDelegate = RenderPaintPostEffect_ShadowTopLeft;
                    break;

                case DlPaintEffectType.ShadowTopRight:
                    ApplyPaintPreEffectDelegate = ApplyPaintPreEffect_None;
                    RenderPaintPostEffectDelegate = RenderPaintPostEffect_ShadowTopRight;
                    break;

                case DlPaintEffectType.ShadowBottomLeft:
                    ApplyPaintPreEffectDelegate = ApplyPaintPreEffect_None;
                    RenderPaintPostEffectDelegate = RenderPaintPostEffect_ShadowBottomLeft;
                    break;

                case DlPaintEffectType.ShadowBottomRight:
                    ApplyPaintPreEffectDelegate = ApplyPaintPreEffect_None;
                    RenderPaintPostEffectDelegate = RenderPaintPostEffect_ShadowBottomRight;
                    break;

                case DlPaintEffectType.ShadowRoundCenter:
                    ApplyPaintPreEffectDelegate = ApplyPaintPreEffect_None;
                    RenderPaintPostEffectDelegate = RenderPaintPostEffect_ShadowRoundCenter;
                    break;

                case DlPaintEffectType.ShadowRoundEdge:
                    ApplyPaintPreEffectDelegate = ApplyPaintPreEffect_None;
                    RenderPaintPostEffectDelegate = RenderPaintPostEffect_ShadowRoundEdge;
                    break;

                // Noise, blur, outer drop shadow and diffuse lighting instead change the caller's
                // paint, so nothing extra is drawn afterwards.
                case DlPaintEffectType.NoiseFractal:
                    ApplyPaintPreEffectDelegate = ApplyPaintPreEffect_NoiseFractal;
                    RenderPaintPostEffectDelegate = RenderPaintPostEffect_None;
                    break;

                case DlPaintEffectType.NoiseTurbulence:
                    ApplyPaintPreEffectDelegate = ApplyPaintPreEffect_NoiseTurbulence;
                    RenderPaintPostEffectDelegate = RenderPaintPostEffect_None;
                    break;

                case DlPaintEffectType.Blur:
                    ApplyPaintPreEffectDelegate = ApplyPaintPreEffect_Blur;
                    RenderPaintPostEffectDelegate = RenderPaintPostEffect_None;
                    break;

                case DlPaintEffectType.OuterDropShadow:
                    ApplyPaintPreEffectDelegate = ApplyPaintPreEffect_OuterDropShadow;
                    RenderPaintPostEffectDelegate = RenderPaintPostEffect_None;
                    break;

                case DlPaintEffectType.InnerDropShadow:
                    ApplyPaintPreEffectDelegate = ApplyPaintPreEffect_None;
                    RenderPaintPostEffectDelegate = RenderPaintPostEffect_InnerDropShadow;
                    break;

                case DlPaintEffectType.OutlineShapeSolid:
                    ApplyPaintPreEffectDelegate = ApplyPaintPreEffect_None;
                    RenderPaintPostEffectDelegate = RenderPaintPostEffect_OutlineShapeSolid;
                    break;

                case DlPaintEffectType.OutlineShapeDashed:
                    ApplyPaintPreEffectDelegate = ApplyPaintPreEffect_None;
                    RenderPaintPostEffectDelegate = RenderPaintPostEffect_OutlineShapeDashed;
                    break;

                case DlPaintEffectType.LightingDiffuse:
                    ApplyPaintPreEffectDelegate = ApplyPaintPreEffect_LightingDiffuse;
                    RenderPaintPostEffectDelegate = RenderPaintPostEffect_None;
                    break;

                case DlPaintEffectType.Picture_CompanyLogo:
                    ApplyPaintPreEffectDelegate = ApplyPaintPreEffect_None;
                    RenderPaintPostEffectDelegate = RenderPaintPostEffect_Picture_CompanyLogo;
                    break;

                case DlPaintEffectType.Picture_ProductLogo:
                    ApplyPaintPreEffectDelegate = ApplyPaintPreEffect_None;
                    RenderPaintPostEffectDelegate = RenderPaintPostEffect_Picture_ProductLogo;
                    break;

                // Any type without its own case, None included, gets no-op handlers on both sides.
                default:
                    ApplyPaintPreEffectDelegate = ApplyPaintPreEffect_None;
                    RenderPaintPostEffectDelegate = RenderPaintPostEffect_None;
                    break;
            }
        }

        /// <summary>
        /// Target for types whose work happens only in the post-effect step.
        /// </summary>
        protected internal void ApplyPaintPreEffect_None(DlGraphicsPaintInfo paintInfo, SKPaint paint)
        {
            /* No effect. */
        }

        public void ApplyPaintPreEffect(DlGraphicsPaintInfo paintInfo, SKPaint paint)
        {
            // Re-syncing here picks up a type written straight into _PaintEffectType since the
            // last selection.
            SetPaintEffectDelegate();
            ApplyPaintPreEffectDelegate(paintInfo, paint);
        }

        /// <summary>
        /// Target for types whose work happens only in the pre-effect step.
        /// </summary>
        protected internal void RenderPaintPostEffect_None(DlGraphicsPaintInfo paintInfo, SKPath path)
        {
            /* No effect. */
        }

        public void RenderPaintPostEffect(DlGraphicsPaintInfo paintInfo, SKPath path)
        {
            // Unlike the pre-effect entry point, this does not re-select, so it relies on the
            // delegate chosen at construction, by the EffectType setter or by an earlier
            // ApplyPaintPreEffect call.
            RenderPaintPostEffectDelegate(paintInfo, path);
        }

        /// <summary>
        /// Returns the first list color, or transparent when the list is empty; any colors after
        /// the first are ignored here.
        /// </summary>
        protected internal SKColor GetPaintEffectColor()
        {
            if (_PaintEffectColorList.Count == 0)
                return SKColors.Transparent;

            return _PaintEffectColorList[0].GetSkColor();
        }

        protected internal SKColor GetPaintEffectTransparentColor()
        {
            // Keeps the effect color's RGB with alpha 0, so gradients that fade to it do not drift
            // toward black.
            return GetPaintEffectColor().WithAlpha(0);
        }

        /// <summary>
        /// For negative intensity, FadeColor gets a factor of intensity + 1 together with the
        /// transparent and full effect colors; for example -0.25 gives 0.75. Zero or positive
        /// intensity returns the full color.
        /// </summary>
        protected internal SKColor GetPaintEffectStartColor()
        {
            if (_PaintEffectIntensity < 0)
                return DlGraphicsHelper.FadeColor(_PaintEffectIntensity + 1, GetPaintEffectTransparentColor(), GetPaintEffectColor());

            return GetPaintEffectColor();
        }

        /// <summary>
        /// For positive intensity, FadeColor gets the intensity itself as the factor; otherwise the
        /// end is fully transparent. At intensity 0 the shadow therefore runs from the full color
        /// to transparent.
        /// </summary>
        protected internal SKColor GetPaintEffectEndColor()
        {
            if (_PaintEffectIntensity > 0)
                return DlGraphicsHelper.FadeColor(_PaintEffectIntensity, GetPaintEffectTransparentColor(), GetPaintEffectColor());

            return GetPaintEffectTransparentColor();
        }

        /// <summary>
        /// Positive coverage moves the first stop inward, for example 0.3 keeps the start color
        /// solid up to 30 percent of the gradient; zero or negative coverage starts fading at 0.
        /// </summary>
        protected internal float GetPaintEffectStartPosition()
        {
            if (_PaintEffectCoverage > 0)
                return _PaintEffectCoverage;

            return 0;
        }

        /// <summary>
        /// Negative coverage ends the fade early, for example -0.4 ends it at 0.6, with transparent
        /// beyond. Because this is never below the start stop, the offset array stays in order.
        /// </summary>
        protected internal float GetPaintEffectEndPosition()
        {
            if (_PaintEffectCoverage < 0)
                return 1 + _PaintEffectCoverage;

            return 1;
        }

        protected internal void ApplyPaintPreEffect_Blur(DlGraphicsPaintInfo paintInfo, SKPaint paint)
        {
            // Sigma runs from 0 at intensity -1, through 5 at 0, to 10 at 1, then is multiplied by
            // the display density; with a density of 2, intensity 0 gives 10.
            float blurAmountBasedOnIntensity = (_PaintEffectIntensity + 1) / 2 * 10 * (float)DlGraphicsHelper.GetDisplayDensity();
            SKImageFilter blurAsFilter = SKImageFilter.CreateBlur(blurAmountBasedOnIntensity, blurAmountBasedOnIntensity);

            // An existing filter is kept: CreateCompose takes the blur as the outer filter and the
            // current filter as the inner one, so the blur applies to that filter's output.
            if (paint.ImageFilter == null)
            {
                paint.ImageFilter = blurAsFilter;
            }
            else
            {
                paint.ImageFilter = SKImageFilter.CreateCompose(blurAsFilter, paint.ImageFilter);
            }
        }

        /// <summary>
        /// Adds a drop shadow with the first effect color to the caller's paint, so the shape and
        /// its shadow are drawn together.
        /// </summary>
        protected internal void ApplyPaintPreEffect_OuterDropShadow(DlGraphicsPaintInfo paintInfo, SKPaint paint)
        {
            // The value from coverage becomes the horizontal shadow offset and the one from
            // position the vertical offset, each up to 25 units before density scaling; coverage
            // 0.4 at density 2 shifts the shadow 20 units.
            float shadowWidthBasedOnCoverage = _PaintEffectCoverage * 25;
            float shadowOffsetXYBasedOnPosition = _PaintEffectPosition * 25;
            // Higher intensity gives a sharper shadow: sigma is 10 at -1, 5 at 0 and 0 at 1,
            // before density scaling.
            float blurAmountBasedOnIntensity = ((-_PaintEffectIntensity) + 1) / 2 * 10;

            shadowWidthBasedOnCoverage *= (float)DlGraphicsHelper.GetDisplayDensity();
            shadowOffsetXYBasedOnPosition *= (float)DlGraphicsHelper.GetDisplayDensity();
            blurAmountBasedOnIntensity *= (float)DlGraphicsHelper.GetDisplayDensity();

            // Composed the same way as the blur, so any earlier filter runs first and the shadow
            // applies to its result.
            SKImageFilter shadowAsFilter = SKImageFilter.CreateDropShadow(shadowWidthBasedOnCoverage, shadowOffsetXYBasedOnPosition, blurAmountBasedOnIntensity, blurAmountBasedOnIntensity, GetPaintEffectColor());

            if (paint.ImageFilter == null)
            {
                paint.ImageFilter = shadowAsFilter;
            }
            else
            {
                paint.ImageFilter = SKImageFilter.CreateCompose(shadowAsFilter, paint.ImageFilter);
            }
        }

        /// <summary>
        /// Draws a shadow inside the shape: the area around the path is filled through a
        /// shadow-only filter, and the canvas is clipped to the path, so only the shadow that falls
        /// inside the shape stays visible.
        /// </summary>
        protected internal void RenderPaintPostEffect_InnerDropShadow(DlGraphicsPaintInfo paintInfo, SKPath path)
        {
            using (SKPaint paint = DlGraphics.GetNewSKPaintWithDefaults())
            {
                // The offsets match the outer drop shadow, but the blur scale is 15 instead of 10,
                // so sigma reaches 15 times the density at intensity -1.
                float shadowWidthBasedOnCoverage = _PaintEffectCoverage * 25;
                float shadowOffsetXYBasedOnPosition = _PaintEffectPosition * 25;
                float blurAmountBasedOnIntensity = ((-_PaintEffectIntensity) + 1) / 2 * 15;

                shadowWidthBasedOnCoverage *= (float)DlGraphicsHelper.GetDisplayDensity();
                shadowOffsetXYBasedOnPosition *= (float)DlGraphicsHelper.GetDisplayDensity();
                blurAmountBasedOnIntensity *= (float)DlGraphicsHelper.GetDisplayDensity();

                // CreateDropShadowOnly draws just the shadow, not the filled source, so the large
                // surrounding fill never shows itself.
                SKImageFilter shadowAsFilter = SKImageFilter.CreateDropShadowOnly(shadowWidthBasedOnCoverage, shadowOffsetXYBasedOnPosition, blurAmountBasedOnIntensity, blurAmountBasedOnIntensity, GetPaintEffectColor());

                if (paint.ImageFilter == null)
                {
                    paint.ImageFilter = shadowAsFilter;
                }
                else
                {
                    paint.ImageFilter = SKImageFilter.CreateCompose(shadowAsFilter, paint.ImageFilter);
                }

                // Save and Restore bracket the anti-aliased clip, so later drawing on the canvas
                // is not clipped to this path.
                paintInfo.Canvas.Save();
                paintInfo.Canvas.ClipPath(path, SKClipOperation.Intersect, true);

                SKPath tmpath = new SKPath();

                // The rectangle reaches one full width and height past every side of the area, so
                // its own edges cast no shadow into the clip for the offsets and blurs used here.
                tmpath.AddRect(new SKRect(-paintInfo.Width, -paintInfo.Height, paintInfo.Width * 3, paintInfo.Height * 3), SKPathDirection.Clockwise);
                // Adding the path in reverse gives it the opposite winding to the clockwise
                // rectangle, so the shape is cut out as a hole and only the region around it is
                // filled.
                tmpath.AddPathReverse(path);

                // The shadow cast by the edge of the hole falls inward across the clipped shape.
                paintInfo.Canvas.DrawPath(tmpath, paint);
                tmpath.Dispose();
                paintInfo.Canvas.Restore();
            }
        }

        /// <summary>
        /// Fills the path with a linear gradient through every list color at its own offset; an
        /// empty list becomes a single transparent stop at 0.
        /// </summary>
        protected internal void RenderPaintPostEffect_LinearGradient(DlGraphicsPaintInfo paintInfo, SKPath path)
        {
            List<SKColor> skColorList = new List<SKColor>();
            List<float> skOffsetList = new List<float>();

            if (_PaintEffectColorList.Count == 0)
            {
                skColorList.Add(SKColors.Transparent);
                skOffsetList.Add(0);
            }
            else
            {
                foreach (DlColor dlColor in _PaintEffectColorList)
                {
                    skColorList.Add(dlColor.GetSkColor());
                    skOffsetList.Add(dlColor.GetOffset());
                }
            }

            SKPoint gradientStartPoint = new SKPoint();
            SKPoint gradientEndPoint = new SKPoint();

            // Each parameter maps from [-1, 1] onto [0, half the width or height], so both
            // endpoints stay in the top-left quarter. With a width of 200, coverage 0 puts the
            // start X at 50.
            gradientStartPoint.X = (_PaintEffectCoverage + 1) / 2 * paintInfo.Width / 2;
            gradientStartPoint.Y = (_PaintEffectIntensity + 1) / 2 * paintInfo.Height / 2;
            gradientEndPoint.X = (_PaintEffectPosition + 1) / 2 * paintInfo.Width / 2;
            gradientEndPoint.Y = (_PaintEffectDirection + 1) / 2 * paintInfo.Height / 2;

            using (SKPaint paint = DlGraphics.GetNewSKPaintWithDefaults())
            {
                // Clamp mode extends the end colors past the two points. Start and end points that
                // coincide come from equal coverage and position and equal intensity and
                // direction.
                paint.Shader = SKShader.CreateLinearGradient(gradientStartPoint, gradientEndPoint, skColorList.ToArray(), skOffsetList.ToArray(), SKShaderTileMode.Clamp);
                paintInfo.Canvas.DrawPath(path, paint);
            }
        }

        /// <summary>
        /// Same color and offset gathering as the linear gradient, but drawn outward from a center
        /// point.
        /// </summary>
        protected internal void RenderPaintPostEffect_RadialGradient(DlGraphicsPaintInfo paintInfo, SKPath path)
        {
            List<SKColor> skColorList = new List<SKColor>();
            List<float> skOffsetList = new List<float>();

            if (_PaintEffectColorList.Count == 0)
            {
                skColorList.Add(SKColors.Transparent);
                skOffsetList.Add(0);
            }
            else
            {
                foreach (DlColor dlColor in _PaintEffectColorList)
                {
                    skColorList.Add(dlColor.GetSkColor());
                    skOffsetList.Add(dlColor.GetOffset());
                }
            }

            SKPoint gradientCenter = new SKPoint();
            float gradientRadius;

            // Coverage and intensity place the center anywhere across the full area, so 0 and 0
            // give the middle.
            gradientCenter.X = (_PaintEffectCoverage + 1) / 2 * paintInfo.Width;
            gradientCenter.Y = (_PaintEffectIntensity + 1) / 2 * paintInfo.Height;
            // Position scales the radius from 0 up to half the smaller side; with a 200 by 100
            // area, position 0 gives 0.5 times 50, which is 25.
            gradientRadius = (_PaintEffectPosition + 1) / 2 * (System.Math.Min(paintInfo.Width, paintInfo.Height) / 2F);

            using (SKPaint paint = DlGraphics.GetNewSKPaintWithDefaults())
            {
                paint.Shader = SKShader.CreateRadialGradient(gradientCenter, gradientRadius, skColorList.ToArray(), skOffsetList.ToArray(), SKShaderTileMode.Clamp);
                paintInfo.Canvas.DrawPath(path, paint);
            }
        }

        /// <summary>
        /// Same color handling as the other gradients; the colors run around a center instead of
        /// along a line.
        /// </summary>
        protected internal void RenderPaintPostEffect_SweepGradient(DlGraphicsPaintInfo paintInfo, SKPath path)
        {
            List<SKColor> skColorList = new List<SKColor>();
            List<float> skOffsetList = new List<float>();

            if (_PaintEffectColorList.Count == 0)
            {
                skColorList.Add(SKColors.Transparent);
                skOffsetList.Add(0);
            }
            else
            {
                foreach (DlColor dlColor in _PaintEffectColorList)
                {
                    skColorList.Add(dlColor.GetSkColor());
                    skOffsetList.Add(dlColor.GetOffset());
                }
            }

            SKPoint gradientCenter = new SKPoint();
            float gradientRotationDegrees = 0;

            gradientCenter.X = (_PaintEffectCoverage + 1) / 2 * paintInfo.Width;
            gradientCenter.Y = (_PaintEffectIntensity + 1) / 2 * paintInfo.Height;
            // Direction -1 to 1 maps to -360 to 360 degrees, so both ends and 0 give the same
            // start angle.
            gradientRotationDegrees = _PaintEffectDirection * 360;

            using (SKPaint paint = DlGraphics.GetNewSKPaintWithDefaults())
            {
                // The local matrix rotates the sweep about its own center, so the rotation turns
                // the colors without moving the center.
                paint.Shader = SKShader.CreateSweepGradient(gradientCenter, skColorList.ToArray(), skOffsetList.ToArray(), SKMatrix.CreateRotationDegrees(gradientRotationDegrees, gradientCenter.X, gradientCenter.Y));
                paintInfo.Canvas.DrawPath(path, paint);
            }
        }

        /// <summary>
        /// Adds a diffuse lighting filter lit by the first effect color. Its light vector comes
        /// from a point rotated around the middle of the area.
        /// </summary>
        protected internal void ApplyPaintPreEffect_LightingDiffuse(DlGraphicsPaintInfo paintInfo, SKPaint paint)
        {
            // Half the diagonal of the area, so with coverage 1 the point starts as far from the
            // center as a corner.
            float lightingRadius = (float)System.Math.Sqrt((paintInfo.Width * paintInfo.Width) + (paintInfo.Height * paintInfo.Height)) / 2;
            // The point starts at coverage times that radius along the X axis. Direction maps to 0
            // to 360 degrees of rotation about the area's center, for example direction 0 gives
            // 180.
            SKPoint lightingCoordinates = DlGraphicsHelper.RotatePointAroundCenterPoint((_PaintEffectDirection + 1) / 2 * 360, new SKPoint(_PaintEffectCoverage * lightingRadius, 0), new SKPoint(paintInfo.Width / 2, paintInfo.Height / 2));
            SKPoint3 lightingLocation = new SKPoint3();

            lightingLocation.X = lightingCoordinates.X;
            lightingLocation.Y = lightingCoordinates.Y;
            // Position sets the light's height, from -10 to 10.
            lightingLocation.Z = _PaintEffectPosition * 10;

            float lightingSurfaceScale = _PaintEffectCoverage;
            // The SKPoint3 goes in as the distant light's direction, coverage as the surface
            // scale, and this value, 0 to 1 from intensity, as the diffuse constant.
            float lightingConstantAttenuation = (_PaintEffectIntensity + 1) / 2;
            SKImageFilter lightingAsFilter = SKImageFilter.CreateDistantLitDiffuse(lightingLocation, GetPaintEffectColor(), lightingSurfaceScale, lightingConstantAttenuation);

            // Composed as the outer filter, so any existing filter's output is what gets lit.
            if (paint.ImageFilter == null)
            {
                paint.ImageFilter = lightingAsFilter;
            }
            else
            {
                paint.ImageFilter = SKImageFilter.CreateCompose(lightingAsFilter, paint.ImageFilter);
            }
        }

        /// <summary>
        /// Replaces the paint's fill with its current color blended with fractal Perlin noise; the
        /// color is read at call time, so later color changes to the paint are not picked up.
        /// </summary>
        protected internal void ApplyPaintPreEffect_NoiseFractal(DlGraphicsPaintInfo paintInfo, SKPaint paint)
        {
            // Coverage maps to a base frequency of 0 to 0.5, used for both axes; the floor below
            // lifts anything under 0.01 to 0.01.
            float noiseFrequencyBasedOnCoverage = (_PaintEffectCoverage + 1) / 2 * 0.5F;
            // Intensity maps to 0 to 5 octaves and the cast truncates, for example intensity 0
            // gives 2.5, which becomes 2; a result of 0 is raised to 1.
            int noiseOctavesBasedOnIntensity = (int)((_PaintEffectIntensity + 1) / 2 * 5);

            if (noiseFrequencyBasedOnCoverage < 0.01F)
                noiseFrequencyBasedOnCoverage = 0.01F;

            if (noiseOctavesBasedOnIntensity <= 0)
                noiseOctavesBasedOnIntensity = 1;

            // CreateCompose places the noise over a solid shader of the paint color, and the seed
            // is fixed at 1, so the pattern repeats for the same settings.
            SKShader noiseAsShader = SKShader.CreateCompose(SKShader.CreateColor(paint.Color), SKShader.CreatePerlinNoiseFractalNoise(noiseFrequencyBasedOnCoverage, noiseFrequencyBasedOnCoverage, noiseOctavesBasedOnIntensity, 1));

            if (paint.Shader == null)
            {
                paint.Shader = noiseAsShader;
            }
            else
            {
                // With an existing shader, the noise result is layered over it instead of
                // replacing it.
                paint.Shader = SKShader.CreateCompose(paint.Shader, noiseAsShader);
            }
        }

        /// <summary>
        /// Same mapping of coverage and intensity as the fractal variant, but with turbulence
        /// noise, which has a different character.
        /// </summary>
        protected internal void ApplyPaintPreEffect_NoiseTurbulence(DlGraphicsPaintInfo paintInfo, SKPaint paint)
        {
            float noiseFrequencyBasedOnCoverage = (_PaintEffectCoverage + 1) / 2 * 0.5F;
            int noiseOctavesBasedOnIntensity = (int)((_PaintEffectIntensity + 1) / 2 * 5);

            if (noiseFrequencyBasedOnCoverage < 0.01F)
                noiseFrequencyBasedOnCoverage = 0.01F;

            if (noiseOctavesBasedOnIntensity <= 0)
                noiseOctavesBasedOnIntensity = 1;

            SKShader noiseAsShader = SKShader.CreateCompose(SKShader.CreateColor(paint.Color), SKShader.CreatePerlinNoiseTurbulence(noiseFrequencyBasedOnCoverage, noiseFrequencyBasedOnCoverage, noiseOctavesBasedOnIntensity, 1));

            if (paint.Shader == null)
            {
                paint.Shader = noiseAsShader;
            }
            else
            {
                paint.Shader = SKShader.CreateCompose(paint.Shader, noiseAsShader);
            }
        }

        /// <summary>
        /// Strokes the path in the first list color; with an empty list nothing is drawn.
        /// </summary>
        protected internal void RenderPaintPostEffect_OutlineShapeSolid(DlGraphicsPaintInfo paintInfo, SKPath path)
        {
            if (_PaintEffectColorList.Count > 0)
            {
                using (SKPaint paint = DlGraphics.GetNewSKPaintWithDefaults())
                {
                    paint.Style = SKPaintStyle.Stroke;
                    paint.Color = _PaintEffectColorList[0].GetSkColor();
                    // Stroke width runs from 0 to 10 times the density; coverage -1 gives width 0.
                    paint.StrokeWidth = (_PaintEffectCoverage + 1) / 2 * 10 * (float)DlGraphicsHelper.GetDisplayDensity();
                    // The miter limit from direction, 0 to 4 times the density, only matters when
                    // the join below is Miter.
                    paint.StrokeMiter = (_PaintEffectDirection + 1) / 2 * 4 * (float)DlGraphicsHelper.GetDisplayDensity();

                    // Intensity is split into thirds: below -1/3 gives round caps, up to 1/3 butt
                    // caps, and above that square caps, so intensity 0 gives butt.
                    if (_PaintEffectIntensity < -0.33333)
                        paint.StrokeCap = SKStrokeCap.Round;
                    else if (_PaintEffectIntensity < 0.33333)
                        paint.StrokeCap = SKStrokeCap.Butt;
                    else
                        paint.StrokeCap = SKStrokeCap.Square;

                    // Position is split into the same thirds to pick a round, miter or bevel join.
                    if (_PaintEffectPosition < -0.33333)
                        paint.StrokeJoin = SKStrokeJoin.Round;
                    else if (_PaintEffectPosition < 0.33333)
                        paint.StrokeJoin = SKStrokeJoin.Miter;
                    else
                        paint.StrokeJoin = SKStrokeJoin.Bevel;

                    paintInfo.Canvas.DrawPath(path, paint);
                }
            }
        }

        /// <summary>
        /// Strokes the path with a dash pattern in the first list color; with an empty list nothing
        /// is drawn.
        /// </summary>
        protected internal void RenderPaintPostEffect_OutlineShapeDashed(DlGraphicsPaintInfo paintInfo, SKPath path)
        {
            if (_PaintEffectColorList.Count > 0)
            {
                using (SKPaint paint = DlGraphics.GetNewSKPaintWithDefaults())
                {
                    // Each interval runs from 0 to 100 before density scaling; position sets the
                    // first and direction the second.
                    float paintSpace = (_PaintEffectPosition + 1) / 2 * 100;
                    float paintInterval = (_PaintEffectDirection + 1) / 2 * 100;

                    paintSpace *= (float)DlGraphicsHelper.GetDisplayDensity();
                    paintInterval *= (float)DlGraphicsHelper.GetDisplayDensity();

                    // CreateDash reads the array as alternating on and off lengths, so paintSpace
                    // is the drawn dash and paintInterval the gap; phase 0 starts with a dash at
                    // the path start.
                    float[] paintIntervalByPaint = new float[2] { paintSpace, paintInterval };
                    float paintPhase = 0;

                    // The paint is new, so the compose branch is taken only if the defaults
                    // already carry a path effect.
                    SKPathEffect paintAsPathEffect = SKPathEffect.CreateDash(paintIntervalByPaint, paintPhase);

                    if (paint.PathEffect == null)
                    {
                        paint.PathEffect = paintAsPathEffect;
                    }
                    else
                    {
                        paint.PathEffect = SKPathEffect.CreateCompose(paintAsPathEffect, paint.PathEffect);
                    }

                    paint.Style = SKPaintStyle.Stroke;
                    paint.Color = _PaintEffectColorList[0].GetSkColor();
                    paint.StrokeWidth = (_PaintEffectCoverage + 1) / 2 * 10 * (float)DlGraphicsHelper.GetDisplayDensity();

                    if (_PaintEffectIntensity < -0.33333)
                        paint.StrokeCap = SKStrokeCap.Round;
                    else if (_PaintEffectIntensity < 0.33333)
                        paint.StrokeCap = SKStrokeCap.Butt;
                    else
                        paint.StrokeCap = SKStrokeCap.Square;

                    paintInfo.Canvas.DrawPath(path, paint);
                }
            }
        }

        /// <summary>
        /// Draws the picture repeatedly in offset rows across the canvas, scaled and rotated about
        /// the area's center, with an optional drop shadow per tile. SKAutoCanvasRestore undoes
        /// every transform when the block ends.
        /// </summary>
        protected internal void DominoTilePictureAcrossCanvas(DlGraphicsPaintInfo paintInfo, SKPath path, SKPicture picture)
        {
            using (SKAutoCanvasRestore savedCanvasState = new SKAutoCanvasRestore(paintInfo.Canvas, true))
            {
                // Intensity maps to a scale of 0 to 4, and the base gap is 4096; both are
                // multiplied by the display density.
                float pictureScale = (_PaintEffectIntensity + 1) / 2 * 4;
                float pictureGap = 4096;

                float degreeRotation;
                float gapBetweenTiles;

                float clippingSurfaceScaleAdjustment = (float)DlGraphicsHelper.GetDisplayDensity();
                float displayHeightToFill;
                float displayWidthToFill;

                float offsetX;
                float offsetY;

                float pictureTileHeight;
                float pictureTileWidth;

                float shadowOffsetBasedOnPosition;
                float shadowSigmaBasedOnIntensity;

                pictureScale *= clippingSurfaceScaleAdjustment;
                pictureGap *= clippingSurfaceScaleAdjustment;

                // Grows the scale in steps of 0.05 until both scaled picture sides are at least 32
                // units, so intensity -1 still yields visible tiles.
                while ((picture.CullRect.Width * pictureScale) < 32 || (picture.CullRect.Height * pictureScale) < 32)
                {
                    pictureScale += 0.05F;
                }

                /* Scale */
                paintInfo.Canvas.Scale(pictureScale, pictureScale, paintInfo.Width / 2, paintInfo.Height / 2);

                /* Rotate */
                degreeRotation = _PaintEffectDirection * 360;
                // Scale and rotation both pivot on the area's center; direction maps to -360 to
                // 360 degrees.
                paintInfo.Canvas.RotateDegrees(degreeRotation, paintInfo.Width / 2, paintInfo.Height / 2);
                paintInfo.Canvas.TotalMatrix.MapPoint(new SKPoint(paintInfo.Width, paintInfo.Height));
                paintInfo.Canvas.TotalMatrix.MapPoint(new SKPoint(picture.CullRect.Width, picture.CullRect.Height));

                // Half the diagonal reaches every corner from the center at any rotation, so
                // tiling out that far on each axis leaves no gap in the corners.
                displayHeightToFill = (float)System.Math.Sqrt(paintInfo.Width * paintInfo.Width + paintInfo.Height * paintInfo.Height) / 2;
                displayWidthToFill = displayHeightToFill;

                // Coverage 1 gives no gap, and coverage -1 gives a quarter of the base gap, which
                // is then scaled by the picture scale. Because the canvas is already scaled, the
                // drawn gap grows by that scale a second time.
                gapBetweenTiles = (-_PaintEffectCoverage + 1) / 8 * pictureGap;
                gapBetweenTiles *= pictureScale;

                /* Align picture with center of the paint area. */
                paintInfo.Canvas.Translate(-(picture.CullRect.Width / 2), -(picture.CullRect.Height / 2));

                pictureTileHeight = 0;
                pictureTileWidth = 0;
                offsetX = 0;
                offsetY = 0;

                // Rounds the distance to fill up to whole tile steps, where a step is the picture
                // size plus the gap. For example, a half diagonal of 250, a picture width of 100
                // and no gap give 2.5, which rounds away from zero to 3 steps, so 300.
                offsetX = (float)System.Math.Round((double)displayWidthToFill / (picture.CullRect.Width + gapBetweenTiles), System.MidpointRounding.AwayFromZero) * (picture.CullRect.Width + gapBetweenTiles);
                offsetY = (float)System.Math.Round((double)displayHeightToFill / (picture.CullRect.Height + gapBetweenTiles), System.MidpointRounding.AwayFromZero) * (picture.CullRect.Height + gapBetweenTiles);

                // The first tile starts one extra step before the center minus that distance; with
                // an area width of 400 this is 200 minus 300 minus 100, which is -200.
                pictureTileWidth = (paintInfo.Width / 2 - offsetX) - (picture.CullRect.Width + gapBetweenTiles);
                pictureTileHeight = (paintInfo.Height / 2 - offsetY) - (picture.CullRect.Height + gapBetweenTiles);

                // The loops stop one step past the center plus that distance, 600 in the same
                // example, so the rotated tiles cover both edges.
                offsetX = (paintInfo.Width / 2 + offsetX) + (picture.CullRect.Width + gapBetweenTiles);
                offsetY = (paintInfo.Height / 2 + offsetY) + (picture.CullRect.Height + gapBetweenTiles);

                // Tile shadows are offset by 0 to 20 on both axes from position, with a fixed
                // sigma of 5, each scaled by the density.
                shadowOffsetBasedOnPosition = (_PaintEffectPosition + 1) / 2 * 20;
                shadowSigmaBasedOnIntensity = 5;

                shadowOffsetBasedOnPosition *= clippingSurfaceScaleAdjustment;
                shadowSigmaBasedOnIntensity *= clippingSurfaceScaleAdjustment;

                /* Bricklay pictures across the full canvas area. */
                int lastNumberToEvaluate = 0;

                // Rows advance by the picture height plus the gap; the counter after each row
                // decides the brick shift of the next row.
                for (float tileOffsetY = pictureTileHeight; tileOffsetY < offsetY; tileOffsetY += picture.CullRect.Height + gapBetweenTiles)
                {
                    float paintOffsetForBrickPattern = 0;

                    // Every odd row shifts right by half a step, which gives the brick pattern.
                    if (lastNumberToEvaluate++ % 2 != 0)
                        paintOffsetForBrickPattern = (picture.CullRect.Width + gapBetweenTiles) / 2;

                    for (float tileOffsetX = pictureTileWidth; tileOffsetX < offsetX; tileOffsetX += picture.CullRect.Width + gapBetweenTiles)
                    {
                        // A transparent effect color, including the empty-list fallback, skips the
                        // shadow filter and draws the picture plainly.
                        if (GetPaintEffectColor().Alpha == 0)
                        {
                            paintInfo.Canvas.DrawPicture(picture, tileOffsetX + paintOffsetForBrickPattern, tileOffsetY);
                        }
                        else
                        {
                            // A new shadow filter and paint are created and disposed for each
                            // tile.
                            using (SKImageFilter shadow = SKImageFilter.CreateDropShadow(shadowOffsetBasedOnPosition, shadowOffsetBasedOnPosition, shadowSigmaBasedOnIntensity, shadowSigmaBasedOnIntensity, GetPaintEffectColor()))
                            using (SKPaint shadowPaint = new SKPaint { ImageFilter = shadow })
                            {
                                paintInfo.Canvas.DrawPicture(picture, tileOffsetX + paintOffsetForBrickPattern, tileOffsetY, shadowPaint);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tiles the cached company logo picture; when the resource is not loaded, nothing is
        /// drawn.
        /// </summary>
        protected internal void RenderPaintPostEffect_Picture_CompanyLogo(DlGraphicsPaintInfo paintInfo, SKPath path)
        {
            SKPicture companyLogo = DlGraphicsResource.LoadResourceCacheAsPicture(DlGraphicsResource.DlGraphicsResourceId.CompanyLogo);

            if (companyLogo != null)
            {
                DominoTilePictureAcrossCanvas(paintInfo, path, companyLogo);
            }
        }

        /// <summary>
        /// Same as the company logo, with the product logo resource.
        /// </summary>
        protected internal void RenderPaintPostEffect_Picture_ProductLogo(DlGraphicsPaintInfo paintInfo, SKPath path)
        {
            SKPicture productLogo = DlGraphicsResource.LoadResourceCacheAsPicture(DlGraphicsResource.DlGraphicsResourceId.ProductLogo);

            if (productLogo != null)
            {
                DominoTilePictureAcrossCanvas(paintInfo, path, productLogo);
            }
        }

        /// <summary>
        /// Shades from the left edge toward the right. The four stops hold the start color up to
        /// the start position, fade to the end color at the end position, then step straight to
        /// transparent there. For example, coverage 0.5 and intensity 0 give solid color to
        /// halfway, then a fade to transparent at the right edge.
        /// </summary>
        protected internal void RenderPaintPostEffect_ShadowLeft(DlGraphicsPaintInfo paintInfo, SKPath path)
        {
            using (SKPaint paint = DlGraphics.GetNewSKPaintWithDefaults())
            {
                paint.Shader = SKShader.CreateLinearGradient(new SKPoint(0, 0), new SKPoint(paintInfo.Width, 0), new SKColor[] { GetPaintEffectStartColor(), GetPaintEffectStartColor(), GetPaintEffectEndColor(), GetPaintEffectTransparentColor() }, new float[] { 0, GetPaintEffectStartPosition(), GetPaintEffectEndPosition(), GetPaintEffectEndPosition() }, SKShaderTileMode.Clamp);
                paintInfo.Canvas.DrawPath(path, paint);
            }
        }

        protected internal void RenderPaintPostEffect_ShadowTop(DlGraphicsPaintInfo paintInfo, SKPath path)
        {
            using (SKPaint paint = DlGraphics.GetNewSKPaintWithDefaults())
            {
                // Same stops as the left shadow, running from the top edge down.
                paint.Shader = SKShader.CreateLinearGradient(new SKPoint(0, 0), new SKPoint(0, paintInfo.Height), new SKColor[] { GetPaintEffectStartColor(), GetPaintEffectStartColor(), GetPaintEffectEndColor(), GetPaintEffectTransparentColor() }, new float[] { 0, GetPaintEffectStartPosition(), GetPaintEffectEndPosition(), GetPaintEffectEndPosition() }, SKShaderTileMode.Clamp);
                paintInfo.Canvas.DrawPath(path, paint);
            }
        }

        protected internal void RenderPaintPostEffect_ShadowRight(DlGraphicsPaintInfo paintInfo, SKPath path)
        {
            using (SKPaint paint = DlGraphics.GetNewSKPaintWithDefaults())
            {
                // Same stops, starting at the right edge and running left.
                paint.Shader = SKShader.CreateLinearGradient(new SKPoint(paintInfo.Width, 0), new SKPoint(0, 0), new SKColor[] { GetPaintEffectStartColor(), GetPaintEffectStartColor(), GetPaintEffectEndColor(), GetPaintEffectTransparentColor() }, new float[] { 0, GetPaintEffectStartPosition(), GetPaintEffectEndPosition(), GetPaintEffectEndPosition() }, SKShaderTileMode.Clamp);
                paintInfo.Canvas.DrawPath(path, paint);
            }
        }

        protected internal void RenderPaintPostEffect_ShadowBottom(DlGraphicsPaintInfo paintInfo, SKPath path)
        {
            using (SKPaint paint = DlGraphics.GetNewSKPaintWithDefaults())
            {
                // Same stops, starting at the bottom edge and running up.
                paint.Shader = SKShader.CreateLinearGradient(new SKPoint(0, paintInfo.Height), new SKPoint(0, 0), new SKColor[] { GetPaintEffectStartColor(), GetPaintEffectStartColor(), GetPaintEffectEndColor(), GetPaintEffectTransparentColor() }, new float[] { 0, GetPaintEffectStartPosition(), GetPaintEffectEndPosition(), GetPaintEffectEndPosition() }, SKShaderTileMode.Clamp);
                paintInfo.Canvas.DrawPath(path, paint);
            }
        }

        protected internal void RenderPaintPostEffect_ShadowTopLeft(DlGraphicsPaintInfo paintInfo, SKPath path)
        {
            using (SKPaint paint = DlGraphics.GetNewSKPaintWithDefaults())
            {
                // Same stops along the diagonal from the top-left corner to the bottom-right
                // corner.
                paint.Shader = SKShader.CreateLinearGradient(new SKPoint(0, 0), new SKPoint(paintInfo.Width, paintInfo.Height), new SKColor[] { GetPaintEffectStartColor(), GetPaintEffectStartColor(), GetPaintEffectEndColor(), GetPaintEffectTransparentColor() }, new float[] { 0, GetPaintEffectStartPosition(), GetPaintEffectEndPosition(), GetPaintEffectEndPosition() }, SKShaderTileMode.Clamp);
                paintInfo.Canvas.DrawPath(path, paint);
            }
        }

        protected internal void RenderPaintPostEffect_ShadowTopRight(DlGraphicsPaintInfo paintInfo, SKPath path)
        {
            using (SKPaint paint = DlGraphics.GetNewSKPaintWithDefaults())
            {
                // Same stops along the diagonal from the top-right corner to the bottom-left
                // corner.
                paint.Shader = SKShader.CreateLinearGradient(new SKPoint(paintInfo.Width, 0), new SKPoint(0, paintInfo.Height), new SKColor[] { GetPaintEffectStartColor(), GetPaintEffectStartColor(), GetPaintEffectEndColor(), GetPaintEffectTransparentColor() }, new float[] { 0, GetPaintEffectStartPosition(), GetPaintEffectEndPosition(), GetPaintEffectEndPosition() }, SKShaderTileMode.Clamp);
                paintInfo.Canvas.DrawPath(path, paint);
            }
        }

        protected internal void RenderPaintPostEffect_ShadowBottomLeft(DlGraphicsPaintInfo paintInfo, SKPath path)
        {
            using (SKPaint paint = DlGraphics.GetNewSKPaintWithDefaults())
            {
                // Same stops along the diagonal from the bottom-left corner to the top-right
                // corner.
                paint.Shader = SKShader.CreateLinearGradient(new SKPoint(0, paintInfo.Height), new SKPoint(paintInfo.Width, 0), new SKColor[] { GetPaintEffectStartColor(), GetPaintEffectStartColor(), GetPaintEffectEndColor(), GetPaintEffectTransparentColor() }, new float[] { 0, GetPaintEffectStartPosition(), GetPaintEffectEndPosition(), GetPaintEffectEndPosition() }, SKShaderTileMode.Clamp);
                paintInfo.Canvas.DrawPath(path, paint);
            }
        }

        protected internal void RenderPaintPostEffect_ShadowBottomRight(DlGraphicsPaintInfo paintInfo, SKPath path)
        {
            using (SKPaint paint = DlGraphics.GetNewSKPaintWithDefaults())
            {
                // Same stops along the diagonal from the bottom-right corner to the top-left
                // corner.
                paint.Shader = SKShader.CreateLinearGradient(new SKPoint(paintInfo.Width, paintInfo.Height), new SKPoint(0, 0), new SKColor[] { GetPaintEffectStartColor(), GetPaintEffectStartColor(), GetPaintEffectEndColor(), GetPaintEffectTransparentColor() }, new float[] { 0, GetPaintEffectStartPosition(), GetPaintEffectEndPosition(), GetPaintEffectEndPosition() }, SKShaderTileMode.Clamp);
                paintInfo.Canvas.DrawPath(path, paint);
            }
        }

        /// <summary>
        /// Same four stops as the edge shadows, drawn radially, so the start color sits at the
        /// center and the fade runs outward.
        /// </summary>
        protected internal void RenderPaintPostEffect_ShadowRoundCenter(DlGraphicsPaintInfo paintInfo, SKPath path)
        {
            using (SKPaint paint = DlGraphics.GetNewSKPaintWithDefaults())
            {
                SKPoint radialGradientCenter = new SKPoint(paintInfo.Width / 2, paintInfo.Height / 2);
                // The radius is half the diagonal, so offset 1 lands exactly on the corners; for a
                // 300 by 400 area it is 250.
                float radialGradientRadius = (float)System.Math.Sqrt((radialGradientCenter.X * radialGradientCenter.X) + (radialGradientCenter.Y * radialGradientCenter.Y));

                paint.Shader = SKShader.CreateRadialGradient(radialGradientCenter, radialGradientRadius, new SKColor[] { GetPaintEffectStartColor(), GetPaintEffectStartColor(), GetPaintEffectEndColor(), GetPaintEffectTransparentColor() }, new float[] { 0, GetPaintEffectStartPosition(), GetPaintEffectEndPosition(), GetPaintEffectEndPosition() }, SKShaderTileMode.Clamp);
                paintInfo.Canvas.DrawPath(path, paint);
            }
        }

        /// <summary>
        /// Reverses the round center shadow: offset 0 is on the outer ring and offset 1 at the
        /// center, so the shading starts at the edges and fades inward.
        /// </summary>
        protected internal void RenderPaintPostEffect_ShadowRoundEdge(DlGraphicsPaintInfo paintInfo, SKPath path)
        {
            using (SKPaint paint = DlGraphics.GetNewSKPaintWithDefaults())
            {
                SKPoint conicalGradientCenter = new SKPoint(paintInfo.Width / 2, paintInfo.Height / 2);
                float conicalGradientRadius = (float)System.Math.Sqrt((conicalGradientCenter.X * conicalGradientCenter.X) + (conicalGradientCenter.Y * conicalGradientCenter.Y));

                // Both circles share the center, and the start circle has the full half-diagonal
                // radius while the end circle has radius 0, so the gradient runs from the corners
                // in toward the middle.
                paint.Shader = SKShader.CreateTwoPointConicalGradient(conicalGradientCenter, conicalGradientRadius, conicalGradientCenter, 0, new SKColor[] { GetPaintEffectStartColor(), GetPaintEffectStartColor(), GetPaintEffectEndColor(), GetPaintEffectTransparentColor() }, new float[] { 0, GetPaintEffectStartPosition(), GetPaintEffectEndPosition(), GetPaintEffectEndPosition() }, SKShaderTileMode.Clamp);
                paintInfo.Canvas.DrawPath(path, paint);
            }
        }
    }
}
