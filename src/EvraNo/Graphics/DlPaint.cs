/*
 * Builds and caches a SkiaSharp paint that fills a path with one of three things: a solid color, a
 * decoded image, or a repeating pattern drawn into a small bitmap. It then draws that paint with
 * rotation, image fitment and pluggable effects. Property setters store an option and clear the
 * initialized flag. The next RenderPaint then calls CreatePaint, which replaces SkiaPaintObject,
 * picks a builder delegate from the paint type, runs it and applies each effect's pre-effect.
 * RenderPaint draws through RenderPaintDelegate inside a saved canvas state on a copy of the path,
 * then hands each effect the paint's fill outline for its post-effect. Unsupported types or
 * patterns and image load failures call RaisePaintError, which swaps both delegates so the shape
 * shows the error message until the paint is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SkiaSharp;

namespace EvraNo.Graphics
{
    /// <summary>
    /// Holds the user-facing options plus the built SKPaint. bIsInitialized records whether
    /// SkiaPaintObject still matches those options: InvalidatePaint clears it, and the last step of
    /// CreatePaint sets it.
    /// </summary>
    public class DlPaint
    {
        //Inner-Class Variables...
        protected internal bool bIsInitialized;
        /// <summary>
        /// Set together by RaisePaintError and cleared at the start of each rebuild;
        /// RenderPaint_Error draws paintErrorMessage into the shape.
        /// </summary>
        protected internal bool bPaintErrorRaised;
        protected internal string paintErrorMessage;
        protected internal delegate void CreatePaintDelegateType();
        /// <summary>
        /// Builder for the current paint type, chosen in CreatePaint's switch and run right after
        /// it; RaisePaintError resets it to the no-op CreatePaint_Error.
        /// </summary>
        protected internal CreatePaintDelegateType CreatePaintDelegate;
        protected internal delegate void RenderPaintDelegateType(DlGraphicsPaintInfo paintInfo, SKPath path);
        /// <summary>
        /// Draw step run by RenderPaint inside a saved canvas state:
        /// RenderPaint_DefaultImplementation normally, or RenderPaint_Error once an error has been
        /// raised.
        /// </summary>
        protected internal RenderPaintDelegateType RenderPaintDelegate;
        /// <summary>
        /// Owned by this object. Each rebuild disposes it and replaces it with a fresh default
        /// paint, on which the builder sets either Color or Shader.
        /// </summary>
        protected internal SKPaint SkiaPaintObject;
        protected internal DlPaintType _PaintType;
        protected internal float _PaintScale;
        protected internal float _PaintRotationDegrees;
        protected internal List<DlColor> _PaintColors;
        /// <summary>
        /// Public list read in two places. Pre-effects are applied only during CreatePaint, while
        /// post-effects are read on each RenderPaint, so adding an effect here shows its
        /// post-effect at once but its pre-effect only after the paint is invalidated.
        /// </summary>
        public List<DlPaintEffect> _PaintEffects;
        protected internal MemoryStream _ImageStream;
        protected internal DlPaintFitmentType _ImageFitmentType;
        /// <summary>
        /// Set by CreatePaint_Image to the bitmap size multiplied by display density and
        /// PaintScale, truncated to whole units; read by the image fitment step.
        /// </summary>
        protected internal float _ImageWidth, _ImageHeight;
        protected internal DlPaintPatternType _PatternType;
        protected internal DlThemePaint _ThemePaintType;
        public DlPaintType PaintType { get { return _PaintType; } set { _PaintType = value; InvalidatePaint(); } }
        /// <summary>
        /// Copies the caller's stream from its current position into a new MemoryStream owned by
        /// this paint, so later changes to the caller's stream do not reach the image.
        /// </summary>
        public Stream ImageStream { get { return _ImageStream; } set { _ImageStream = new MemoryStream(); value.CopyTo(_ImageStream); InvalidatePaint(); } }
        public DlPaintFitmentType ImageFitmentType { get { return _ImageFitmentType; } set { _ImageFitmentType = value; InvalidatePaint(); } }
        public DlPaintPatternType PatternType { get { return _PatternType; } set { _PatternType = value; InvalidatePaint(); } }
        public DlThemePaint ThemePaintType { get { return _ThemePaintType; } set { _ThemePaintType = value; InvalidatePaint(); } }
        /// <summary>
        /// Clamped to the range (0, 10]: 0 or -3 become 1, 12 becomes 10, and 0.5 is kept as is.
        /// </summary>
        public float PaintScale { get { return _PaintScale; } set { _PaintScale = value; if (_PaintScale <= 0f) { _PaintScale = 1f; } if (_PaintScale > 10f) { _PaintScale = 10f; } InvalidatePaint(); } }
        /// <summary>
        /// Clamped to 0..360. It does not invalidate, because the rotation is only read at draw
        /// time in UpdateCanvasPathForRotation and is not baked into the shader.
        /// </summary>
        public float PaintRotation { get { return _PaintRotationDegrees; } set { _PaintRotationDegrees = value; if (_PaintRotationDegrees < 0f) { _PaintRotationDegrees = 0f; } if (_PaintRotationDegrees > 360f) { _PaintRotationDegrees = 360f; } } }
        /// <summary>
        /// Replacing the list invalidates, but adding to or editing the returned list does not; an
        /// already built paint keeps its old colors until something calls InvalidatePaint.
        /// </summary>
        public List<DlColor> PaintColors { get { return _PaintColors; } set { _PaintColors = value; InvalidatePaint(); } }
        //Class Methods...
        public DlPaint()
        {
            // A new paint is a CarbonFiber1 pattern with no colors, so GetPaintColor falls back to
            // black and gray.
            bIsInitialized = false;
            bPaintErrorRaised = false;
            paintErrorMessage = "";
            // Both delegates point at the error handlers until the first CreatePaint assigns the
            // real ones.
            CreatePaintDelegate = CreatePaint_Error;
            RenderPaintDelegate = RenderPaint_Error;
            _PaintType = DlPaintType.Pattern;
            _PaintScale = 1f;
            _PaintRotationDegrees = 0f;
            _PaintColors = new List<DlColor>();
            _PaintEffects = new List<DlPaintEffect>();
            _ImageFitmentType = DlPaintFitmentType.AspectFill;
            _PatternType = DlPaintPatternType.CarbonFiber1;
        }
        public void InvalidatePaint()
        { 
            bIsInitialized = false;
        }
        /// <summary>
        /// Rebuilds the SKPaint only when bIsInitialized is false, so repeated renders reuse the
        /// same shader until an option changes.
        /// </summary>
        protected internal void CreatePaint(DlGraphicsPaintInfo paintInfo)
        {
            //Checks...
            if (bIsInitialized) { return; }
            //Initialize Paint...
            bPaintErrorRaised = false;
            paintErrorMessage = "";
            // The previous paint and its shader are released before being replaced, because each
            // rebuild creates a new paint.
            if (SkiaPaintObject != null) { SkiaPaintObject.Dispose(); }
            SkiaPaintObject = DlGraphics.GetNewSKPaintWithDefaults();
            // Assigned before the switch so that RaisePaintError, whether from the default case or
            // from inside a builder, can still overwrite it with the error renderer.
            RenderPaintDelegate = RenderPaint_DefaultImplementation;
            switch (_PaintType)
            {
                // Unknown types land here. RenderPaint handles ThemePaint before calling
                // CreatePaint, so that type does not reach this switch on that path.
                default:
                    RaisePaintError("Unsupported paint type! PaintType = " + PaintType.ToString());
                    break;
                case DlPaintType.SolidColor:
                    CreatePaintDelegate = CreatePaint_SolidColor;
                    break;
                case DlPaintType.Image:
                    CreatePaintDelegate = CreatePaint_Image;
                    break;
                case DlPaintType.Pattern:
                    CreatePaintDelegate = CreatePaint_Pattern;
                    break;
            }
            // After an error this is CreatePaint_Error and does nothing; otherwise it sets Color
            // or Shader on SkiaPaintObject.
            CreatePaintDelegate();
            //Apply Pre Effects...
            foreach (var pEffect in _PaintEffects)
            {
                // Pre-effects modify the freshly built SKPaint and run even when an error was
                // raised.
                pEffect.ApplyPaintPreEffect(paintInfo, SkiaPaintObject);
            }
            // Set even after an error, so the error state is cached and reshown on each render
            // until an option setter or InvalidatePaint forces a rebuild.
            bIsInitialized = true;
        }
        /// <summary>
        /// Public draw entry point: build if needed, fill the path with the paint, then run every
        /// effect's post-effect.
        /// </summary>
        public void RenderPaint(DlGraphicsPaintInfo paintInfo, SKPath path)
        {
            //ThemePaint...
            if (_PaintType == DlPaintType.ThemePaint)
            {
                // A theme paint owns no drawing of its own and forwards the whole call, effects
                // included, to the current theme's paint for _ThemePaintType.
                DlThemeManager.GetCurrentTheme().GetThemePaint(_ThemePaintType).RenderPaint(paintInfo, path);
                return;
            }
            //Init Paint...
            CreatePaint(paintInfo);
            // Rotation, fitment transforms and clips applied by the draw delegate are undone when
            // this block ends, leaving the canvas as it was before the call.
            using (new SKAutoCanvasRestore(paintInfo.Canvas))
            {
                // The draw delegate transforms the path in place, so it gets a copy and the
                // caller's path is left untouched for the post-effects below.
                using (var tmpPath = new SKPath(path))
                {
                    RenderPaintDelegate(paintInfo, tmpPath);                    
                }
            }
            //Apply Post Effects...
            using (var tmpPath = SkiaPaintObject.GetFillPath(path))
            {
                // Post-effects receive the fill outline of the original path, not the rotated or
                // fitted copy, so they line up with the shape on screen.
                foreach (var pEffect in _PaintEffects)
                {
                    // Each effect gets its own canvas save and its own path copy, so one effect's
                    // transforms or path edits cannot leak into the next.
                    using (new SKAutoCanvasRestore(paintInfo.Canvas))
                    {
                        using (var tmpPath2 = new SKPath(tmpPath))
                        {
                            pEffect.RenderPaintPostEffect(paintInfo, tmpPath2);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Transforms the canvas and applies the inverse transform to the path, so the shape stays
        /// where it is on screen while the shader content is rotated and fitted.
        /// </summary>
        protected internal void RenderPaint_DefaultImplementation(DlGraphicsPaintInfo paintInfo, SKPath path)
        {
            //Rotate...
            UpdateCanvasPathForRotation(paintInfo.Width, paintInfo.Height, ref paintInfo.Canvas, ref path);
            //Image Fitment...
            UpdateCanvasPathAndClipForImageFitment(paintInfo.Width, paintInfo.Height, ref paintInfo.Canvas, ref path);
            //Draw...
            paintInfo.Canvas.DrawPath(path, SkiaPaintObject);
        }
        /// <summary>
        /// Index 0 is the base color and index 1 the second color. With a one-item list, index 1
        /// returns defaultColorValue; being unsigned, the index cannot be negative.
        /// </summary>
        public SKColor GetPaintColor(uint ColorIndex, SKColor defaultColorValue)
        {
            if (_PaintColors.Count > ColorIndex)
            {
                var color = _PaintColors[(int)ColorIndex];
                return color.GetSkColor();
            }
            return defaultColorValue;
        }
        /// <summary>
        /// Multiplies by display density: a desired pre-scale of 4 on a density-2 display gives 8,
        /// so a 16-unit pattern tile becomes a 128-pixel bitmap.
        /// </summary>
        protected internal float CalculatePaintSpecificPreScale(float DesiredPreScale = 1f)
        {
            DesiredPreScale *= (float)DlGraphicsHelper.GetDisplayDensity();
            return DesiredPreScale;
        }
        /// <summary>
        /// Undoes the pre-scale and applies PaintScale. Example: pre-scale 8 at density 2 becomes
        /// 4, giving a matrix scale of 0.25 × PaintScale, so a 128-pixel tile draws 32 canvas units
        /// wide at PaintScale 1. With pre-scale 1, as images use, the scale is density ×
        /// PaintScale.
        /// </summary>
        protected internal SKMatrix GetPaintTransformMatrix(float PaintSpecificPreScale = 1f)
        {
            PaintSpecificPreScale = (PaintSpecificPreScale / (float)DlGraphicsHelper.GetDisplayDensity());
            return SKMatrix.CreateScale((1f / PaintSpecificPreScale) * _PaintScale, (1f / PaintSpecificPreScale) * _PaintScale);
        }
        /// <summary>
        /// The canvas is rotated about the view center and the path rotated by the opposite angle,
        /// so their combined effect leaves the outline in place and only the shader appears turned.
        /// </summary>
        protected internal void UpdateCanvasPathForRotation(int Width, int Height, ref SKCanvas Canvas, ref SKPath path)
        {
            Canvas.RotateDegrees(_PaintRotationDegrees, Width / 2, Height / 2);
            path.Transform(SKMatrix.CreateRotationDegrees(-_PaintRotationDegrees, Width / 2, Height / 2));
        }
        /// <summary>
        /// Only image paints are fitted. Each case pairs a canvas transform with the inverse
        /// transform on the path and then clips to the image rectangle in the transformed space, so
        /// the image is positioned and sized while the outline stays put.
        /// </summary>
        protected internal void UpdateCanvasPathAndClipForImageFitment(int Width, int Height, ref SKCanvas Canvas, ref SKPath path)
        {
            if (_PaintType != DlPaintType.Image) { return; }
            float scaleX = 1f, scaleY = 1f, scaleMultiple = 1f, drawLeft = 0f, drawTop = 0f;
            switch (_ImageFitmentType)
            {
                // No scaling or moving: the image sits at the origin and is clipped to its own
                // size.
                case DlPaintFitmentType.None:
                    using (var clipPath = new SKPath())
                    {
                        clipPath.AddRect(SKRect.Create(_ImageWidth, _ImageHeight), SKPathDirection.Clockwise);
                        Canvas.ClipPath(clipPath, SKClipOperation.Intersect);
                    }
                    break;
                // Shifts by half the spare space: a 100×50 image in a 200×200 view is translated
                // by (50, 75) and clipped there.
                case DlPaintFitmentType.Center:
                    Canvas.Translate((Width - _ImageWidth) / 2f, (Height - _ImageHeight) / 2f);
                    path.Transform(SKMatrix.CreateTranslation(-((Width - _ImageWidth) / 2f), -((Height - _ImageHeight) / 2f)));
                    using (var clipPath = new SKPath())
                    {
                        clipPath.AddRect(SKRect.Create(_ImageWidth, _ImageHeight), SKPathDirection.Clockwise);
                        Canvas.ClipPath(clipPath, SKClipOperation.Intersect);
                    }
                    break;
                // Uses the smaller axis ratio. For a 100×50 image in a 200×200 view, the ratios
                // are 2 and 4, so the scale is 2 about (100, 100) after a (50, 75) translate, and
                // the image lands at x 0..200, y 50..150. _ImageWidth already contains PaintScale,
                // so the on-screen size ends up as view size × PaintScale.
                case DlPaintFitmentType.AspectFit:
                    scaleX = (Width / _ImageWidth);
                    scaleY = (Height / _ImageHeight);
                    scaleMultiple = (Math.Min(scaleX, scaleY) * _PaintScale);
                    Canvas.Scale(scaleMultiple, scaleMultiple, Width / 2, Height / 2);
                    path.Transform(SKMatrix.CreateScale(1f / scaleMultiple, 1f / scaleMultiple, Width / 2, Height / 2));
                    drawLeft = ((Width - _ImageWidth) / 2f);
                    drawTop = ((Height - _ImageHeight) / 2f);
                    Canvas.Translate(drawLeft, drawTop);
                    path.Transform(SKMatrix.CreateTranslation(-drawLeft, -drawTop));
                    using (var clipPath = new SKPath())
                    {
                        clipPath.AddRect(SKRect.Create(_ImageWidth, _ImageHeight), SKPathDirection.Clockwise);
                        Canvas.ClipPath(clipPath, SKClipOperation.Intersect);
                    }
                    break;
                // Uses the larger axis ratio, so the image covers the view and the overflow is cut
                // by the path. The same 100×50 image scales by 4 to 400×200, centered in the
                // 200×200 view.
                case DlPaintFitmentType.AspectFill:
                    scaleX = (Width / _ImageWidth);
                    scaleY = (Height / _ImageHeight);
                    scaleMultiple = (Math.Max(scaleX, scaleY) * _PaintScale);
                    Canvas.Scale(scaleMultiple, scaleMultiple, Width / 2, Height / 2);
                    path.Transform(SKMatrix.CreateScale(1f / scaleMultiple, 1f / scaleMultiple, Width / 2, Height / 2));
                    drawLeft = ((Width - _ImageWidth) / 2f);
                    drawTop = ((Height - _ImageHeight) / 2f);
                    Canvas.Translate(drawLeft, drawTop);
                    path.Transform(SKMatrix.CreateTranslation(-drawLeft, -drawTop));
                    using (var clipPath = new SKPath())
                    {
                        clipPath.AddRect(SKRect.Create(_ImageWidth, _ImageHeight), SKPathDirection.Clockwise);
                        Canvas.ClipPath(clipPath, SKClipOperation.Intersect);
                    }
                    break;
                // Scales each axis on its own: the same 100×50 image gets x 2 and y 4 and exactly
                // covers the 200×200 view, ignoring its aspect ratio.
                case DlPaintFitmentType.Fill:
                    scaleX = (Width / _ImageWidth) * _PaintScale;
                    scaleY = (Height / _ImageHeight) * _PaintScale;
                    Canvas.Scale(scaleX, scaleY, Width / 2, Height / 2);
                    path.Transform(SKMatrix.CreateScale(1f / scaleX, 1f / scaleY, Width / 2, Height / 2));
                    drawLeft = ((Width - _ImageWidth) / 2f);
                    drawTop = ((Height - _ImageHeight) / 2f);
                    Canvas.Translate(drawLeft, drawTop);
                    path.Transform(SKMatrix.CreateTranslation(-drawLeft, -drawTop));
                    using (var clipPath = new SKPath())
                    {
                        clipPath.AddRect(SKRect.Create(_ImageWidth, _ImageHeight), SKPathDirection.Clockwise);
                        Canvas.ClipPath(clipPath, SKClipOperation.Intersect);
                    }
                    break;
                // Tiling modes get no transform or clip; the shader's tile mode repeats, mirrors
                // or clamps the image across the whole path.
                case DlPaintFitmentType.TileClamp:
                case DlPaintFitmentType.TileRepeat:
                case DlPaintFitmentType.TileMirror:
                    break;
            }
        }
        /// <summary>
        /// Public and usable at any time. After this call, CreatePaint runs the no-op builder and
        /// RenderPaint fills the shape with the message, until the next rebuild reassigns both
        /// delegates.
        /// </summary>
        public void RaisePaintError(string errorMessage)
        {
            CreatePaintDelegate = CreatePaint_Error;
            RenderPaintDelegate = RenderPaint_Error;
            paintErrorMessage = errorMessage;
            bPaintErrorRaised = true;
        }
        /// <summary>
        /// Ready-made paint for a selected object: a solid WhiteSmoke fill plus a dashed outline
        /// effect in red. The list edits here do not need InvalidatePaint, because a new paint has
        /// not been built yet.
        /// </summary>
        public static DlPaint GetNewPaintForObjectHighlightSelection()
        {
            var newPaint = new DlPaint() { PaintType = DlPaintType.SolidColor };
            newPaint.PaintColors.Add(new DlColor(SKColors.WhiteSmoke, 1.0f, 0.0f));
            newPaint._PaintEffects.Add(new DlPaintEffect(DlPaintEffectType.OutlineShapeDashed) { EffectCoverage = -0.5f, EffectIntensity = 0.0f, EffectPosition = -0.8f, EffectDirection = -0.8f, EffectColorList = { new DlColor(SKColors.Red, 1.0f, 0.0f) } });
            return newPaint;
        }
        /// <summary>
        /// Intentionally empty: an error shows only through RenderPaint_Error, and SkiaPaintObject
        /// stays a plain default paint.
        /// </summary>
        protected internal void CreatePaint_Error()
        {
        }
        /// <summary>
        /// Delegates the drawing of paintErrorMessage inside the path to the shared helper.
        /// </summary>
        protected internal void RenderPaint_Error(DlGraphicsPaintInfo paintInfo, SKPath path)
        {
            DlGraphicsHelper.FillPathWithErrorMessage(paintInfo, path, paintErrorMessage);
        }
        /// <summary>
        /// Decodes the stored image into a shader. Any exception in the block, including one caused
        /// by an image stream that was never set, is turned into a paint error with the exception
        /// message.
        /// </summary>
        protected internal void CreatePaint_Image()
        {
            //Load Image...
            try
            {
                var localImageStream = new MemoryStream();
                // Rewinds the stored copy before reading, so each rebuild decodes the whole image
                // regardless of where the previous read stopped.
                _ImageStream.Seek(0, SeekOrigin.Begin);
                _ImageStream.CopyTo(localImageStream);
                localImageStream.Seek(0, SeekOrigin.Begin);
                using (var localImage = SKBitmap.Decode(localImageStream))
                {
                    float preScale = 1.0f;
                    // A pre-scale of 1 yields density × PaintScale, and mapping the bitmap's width
                    // and height through it gives the size the image will take on the canvas.
                    var transformMatrix = GetPaintTransformMatrix(preScale);
                    var transformPoint = transformMatrix.MapPoint(localImage.Width, localImage.Height);
                    // Truncated to whole units: a 101-pixel bitmap at scale 1.5 gives 151.5,
                    // stored as 151.
                    _ImageWidth = (int)(transformPoint.X);
                    _ImageHeight = (int)(transformPoint.Y);
                    SKShaderTileMode tileMode = SKShaderTileMode.Clamp;
                    // The fitted modes use Clamp because the fitment step clips drawing to the
                    // image rectangle; only the Tile modes choose how the image repeats past its
                    // edge.
                    switch (_ImageFitmentType)
                    {
                        case DlPaintFitmentType.None:
                        case DlPaintFitmentType.Center:
                        case DlPaintFitmentType.AspectFit:
                        case DlPaintFitmentType.AspectFill:
                        case DlPaintFitmentType.Fill:
                            tileMode = SKShaderTileMode.Clamp;
                            break;
                        case DlPaintFitmentType.TileClamp:
                            tileMode = SKShaderTileMode.Clamp;
                            break;
                        case DlPaintFitmentType.TileRepeat:
                            tileMode = SKShaderTileMode.Repeat;
                            break;
                        case DlPaintFitmentType.TileMirror:
                            tileMode = SKShaderTileMode.Mirror;
                            break;
                    }
                    // The shader uses the same matrix as the size calculation, so the drawn image
                    // matches _ImageWidth and _ImageHeight used by the fitment step.
                    SkiaPaintObject.Shader = SKShader.CreateBitmap(localImage, tileMode, tileMode, GetPaintTransformMatrix(preScale));
                }
            }
            catch (Exception ex)
            {
                RaisePaintError("Failed to load image!" + "\n" + ex.Message); 
            }
        }
        protected internal void CreatePaint_Pattern()
        {
            // Each pattern builder draws one tile into a bitmap and installs it as a repeating
            // shader; unknown pattern values raise a paint error instead.
            switch (PatternType)
            {
                default:
                    RaisePaintError("Unsupported pattern type!");
                    return;
                case DlPaintPatternType.CarbonFiber1:
                    CreatePaint_Pattern_CarbonFiber1();
                    return;
                case DlPaintPatternType.CarbonFiber2:
                    CreatePaint_Pattern_CarbonFiber2();
                    return;
                case DlPaintPatternType.CarbonFiber3:
                    CreatePaint_Pattern_CarbonFiber3();
                    return;
                case DlPaintPatternType.CarbonFiber4:
                    CreatePaint_Pattern_CarbonFiber4();
                    return;
                case DlPaintPatternType.CarbonFiber5:
                    CreatePaint_Pattern_CarbonFiber5();
                    return;
                case DlPaintPatternType.CarbonFiber6:
                    CreatePaint_Pattern_CarbonFiber6();
                    return;
                case DlPaintPatternType.Honeycomb1:
                    CreatePaint_Pattern_Honeycomb1();
                    return;
                case DlPaintPatternType.MeshRound1:
                    CreatePaint_Pattern_MeshRound1();
                    return;
            }
        }
        /// <summary>
        /// Draws seven copies of a two-piece motif along a diagonal: a vertical gradient block a
        /// quarter tile wide and half high, and a diagonal gradient block half wide and a quarter
        /// high to its right. Colors come from indexes 0 and 1, plus two shades derived from them
        /// with FadeColor.
        /// </summary>
        protected internal void CreatePaint_Pattern_CarbonFiber1()
        {
            //Half Triangle Pattern
            var colorBlack = GetPaintColor(0, SKColors.Black);
            var colorGray = GetPaintColor(1, SKColors.Gray);
            var colorGray1Z = DlGraphicsHelper.FadeColor(0.51111, colorBlack, colorGray);
            var colorGray1Y = DlGraphicsHelper.FadeColor(0.88888, colorBlack, colorGray);
            // The tile is drawn at 4 × density pixels per unit. At density 1, a 16-unit tile
            // becomes a 64×64 bitmap, and GetPaintTransformMatrix scales it back to 16 units.
            float preScale = CalculatePaintSpecificPreScale(4f);
            float prePatternWidth = 16f * preScale;
            float prePatternHeight = 16f * preScale;
            // Parts of any piece that fall outside this bitmap are simply cut off.
            using (var prePatternBitmap = new SKBitmap((int)prePatternWidth, (int)prePatternHeight))
            {
                using (var prePatternCanvas = new SKCanvas(prePatternBitmap))
                {
                    using (var prePaint = DlGraphics.GetNewSKPaintWithDefaults())
                    {
                        //Build Pattern...
                        float x = 0, y = 0;
                        for (int repeat = 0; repeat < 7; repeat++)
                        {
                            using (var colorShaderLeft1 = SKShader.CreateLinearGradient(new SKPoint(x + 0, y + 0), new SKPoint(x + 0, y + (prePatternHeight / 2)), new SKColor[] { colorGray1Z, colorGray }, null, SKShaderTileMode.Clamp))
                            {
                                using (var prePaintCSL1 = DlGraphics.GetNewSKPaintWithDefaults())
                                {
                                    prePaintCSL1.Shader = colorShaderLeft1;
                                    prePatternCanvas.DrawRect(x + 0, y + 0, prePatternWidth / 4, prePatternHeight / 2, prePaintCSL1);
                                }
                            }
                            using (var colorShaderRight1 = SKShader.CreateLinearGradient(new SKPoint(x + prePatternWidth / 4, y + 0), new SKPoint(x + prePatternWidth / 4 + prePatternWidth / 2, y + prePatternHeight / 2), new SKColor[] { colorBlack, colorGray1Y }, null, SKShaderTileMode.Clamp))
                            {
                                using (var prePaintCSR1 = DlGraphics.GetNewSKPaintWithDefaults())
                                {
                                    prePaintCSR1.Shader = colorShaderRight1;
                                    prePatternCanvas.DrawRect(x + prePatternWidth / 4, y + 0, prePatternWidth / 2, prePatternHeight / 4, prePaintCSR1);
                                }
                            }
                            // Sets the offset for the next pass, so case 0 is never reached.
                            // Offsets step a quarter tile down and right; the negative ones start
                            // a copy above or left of the tile so only its lower or right part
                            // lands in the bitmap.
                            switch (repeat + 1)
                            {
                                case 0: x = 0; y = 0; break;
                                case 1: x = prePatternWidth / 4; y = prePatternHeight / 4; break;
                                case 2: x = prePatternWidth / 4 * 2; y = prePatternHeight / 4 * 2; break;
                                case 3: x = prePatternWidth / 4 * 3; y = prePatternHeight / 4 * 3; break;
                                case 4: x = prePatternWidth / 4 * 3; y = -(prePatternHeight / 4); break;
                                case 5: x = -(prePatternWidth / 4) * 2; y = prePatternHeight / 4 * 2; break;
                                case 6: x = -(prePatternWidth / 4); y = prePatternHeight / 4 * 3; break;
                            }
                        }
                        //Done building pattern...
                        SkiaPaintObject.Shader = SKShader.CreateBitmap(prePatternBitmap, SKShaderTileMode.Repeat, SKShaderTileMode.Repeat, GetPaintTransformMatrix(preScale));
                        }
                }
            }
        }
        /// <summary>
        /// Two full-height strips, each a quarter tile wide, with vertical and diagonal gradients
        /// make up the left half. The right half repeats them shifted down half a tile.
        /// </summary>
        protected internal void CreatePaint_Pattern_CarbonFiber2()
        {
            var colorBlack = GetPaintColor(0, SKColors.Black);
            var colorGray2Z = DlGraphicsHelper.FadeColor(0.08, colorBlack, GetPaintColor(1, SKColors.Gray));
            var colorGray3Y = DlGraphicsHelper.FadeColor(0.92, colorBlack, GetPaintColor(1, SKColors.Gray));
            float preScale = CalculatePaintSpecificPreScale(4f);
            float prePatternWidth = 16f * preScale;
            float prePatternHeight = 16f * preScale;
            using (var prePatternBitmap = new SKBitmap((int)prePatternWidth, (int)prePatternHeight))
            {
                using (var prePatternCanvas = new SKCanvas(prePatternBitmap))
                {
                    //Build Pattern...
                    float x = 0, y = 0;
                    // Pass 0 draws at (0, 0). Pass 1 at (W/2, −H/2) fills the right half's top
                    // from y 0 to H/2, and pass 2 at (W/2, H/2) fills its bottom from H/2 to H,
                    // with the rest cut off. Together they form the left column moved down by half
                    // a tile.
                    for (int repeat = 0; repeat < 3; repeat++)
                    {
                        using (var colorShaderLeft1 = SKShader.CreateLinearGradient(new SKPoint(x + 0, y + 0), new SKPoint(x + 0, y + prePatternHeight), new SKColor[] { colorGray3Y, colorBlack }, null, SKShaderTileMode.Clamp))
                        {
                            using (var prePaintCSL1 = DlGraphics.GetNewSKPaintWithDefaults())
                            {
                                prePaintCSL1.Shader = colorShaderLeft1;
                                prePatternCanvas.DrawRect(x + 0, y + 0, prePatternWidth / 4, prePatternHeight, prePaintCSL1);
                            }
                        }
                        // This gradient calls GetPaintColor again for index 1 instead of reusing a
                        // local, which gives the same color as colorGray2Z's second input.
                        using (var colorShaderRight1 = SKShader.CreateLinearGradient(new SKPoint(x + prePatternWidth / 4, y + 0), new SKPoint(x + prePatternWidth / 4 * 2, y + prePatternHeight), new SKColor[] { GetPaintColor(1, SKColors.Gray), colorGray2Z }, null, SKShaderTileMode.Clamp))
                        {
                            using (var prePaintCSR1 = DlGraphics.GetNewSKPaintWithDefaults())
                            {
                                prePaintCSR1.Shader = colorShaderRight1;
                                prePatternCanvas.DrawRect(x + prePatternWidth / 4, y + 0, prePatternWidth / 4, prePatternHeight, prePaintCSR1);
                            }
                        }
                        switch (repeat + 1)
                        {
                            case 0: x = 0; y = 0; break;
                            case 1: x = prePatternWidth / 4 * 2; y = -(prePatternHeight / 2); break;
                            case 2: x = prePatternWidth / 4 * 2; y = prePatternHeight / 2; break;
                        }
                    }
                    //Done building pattern...
                    SkiaPaintObject.Shader = SKShader.CreateBitmap(prePatternBitmap, SKShaderTileMode.Repeat, SKShaderTileMode.Repeat, GetPaintTransformMatrix(preScale));
                }
            }
        }
        /// <summary>
        /// Flat-color checker of two columns and four rows, each cell half the tile wide and a
        /// quarter high. Row by row the pairs are gray/black, 3Y/3Z, black/gray and 3Z/3Y.
        /// </summary>
        protected internal void CreatePaint_Pattern_CarbonFiber3()
        {
            var colorBlack = GetPaintColor(0, SKColors.Black);
            var colorGray = GetPaintColor(1, SKColors.Gray);
            var colorGray3Z = DlGraphicsHelper.FadeColor(0.16443, colorBlack, colorGray);
            var colorGray3Y = DlGraphicsHelper.FadeColor(0.4263, colorBlack, colorGray);
            float preScale = CalculatePaintSpecificPreScale(4f);
            float prePatternWidth = 16f * preScale;
            float prePatternHeight = 16f * preScale;
            using (var prePatternBitmap = new SKBitmap((int)prePatternWidth, (int)prePatternHeight))
            {
                using (var prePatternCanvas = new SKCanvas(prePatternBitmap))
                {
                    using (var prePaint = DlGraphics.GetNewSKPaintWithDefaults())
                    {
                        //Build Pattern...
                        float x1 = prePatternWidth / 2, y1 = prePatternHeight / 4;
                        // x1 and y1 are the cell width and height; rows start at multiples of y1.
                        prePaint.Color = colorGray;
                        prePatternCanvas.DrawRect(0, 0, x1, y1, prePaint);
                        prePaint.Color = colorBlack;
                        prePatternCanvas.DrawRect(x1, 0, x1, y1, prePaint);
                        prePaint.Color = colorGray3Y;
                        prePatternCanvas.DrawRect(0, y1, x1, y1, prePaint);
                        prePaint.Color = colorGray3Z;
                        prePatternCanvas.DrawRect(x1, y1, x1, y1, prePaint);
                        prePaint.Color = colorBlack;
                        prePatternCanvas.DrawRect(0, y1 * 2, x1, y1, prePaint);
                        prePaint.Color = colorGray;
                        prePatternCanvas.DrawRect(x1, y1 * 2, x1, y1, prePaint);
                        prePaint.Color = colorGray3Z;
                        prePatternCanvas.DrawRect(0, y1 * 3, x1, y1, prePaint);
                        prePaint.Color = colorGray3Y;
                        prePatternCanvas.DrawRect(x1, y1 * 3, x1, y1, prePaint);
                        //Done building pattern...
                        SkiaPaintObject.Shader = SKShader.CreateBitmap(prePatternBitmap, SKShaderTileMode.Repeat, SKShaderTileMode.Repeat, GetPaintTransformMatrix(preScale));
                    }
                }
            }
        }
        /// <summary>
        /// The left column is a half-tile block with an upward diagonal gradient above a half-tile
        /// block with a second diagonal gradient. The right column repeats it shifted down half a
        /// tile, using the same three-pass split as CarbonFiber2.
        /// </summary>
        protected internal void CreatePaint_Pattern_CarbonFiber4()
        {
            var colorBlack = GetPaintColor(0, SKColors.Black);
            var colorGray = GetPaintColor(1, SKColors.Gray);
            var colorGray4Z = DlGraphicsHelper.FadeColor(0.44347, colorBlack, colorGray);
            var colorGray4Y = DlGraphicsHelper.FadeColor(0.5826, colorBlack, colorGray);
            float preScale = CalculatePaintSpecificPreScale(4f);
            float prePatternWidth = 16f * preScale;
            float prePatternHeight = 16f * preScale;
            using (var prePatternBitmap = new SKBitmap((int)prePatternWidth, (int)prePatternHeight))
            {
                using (var prePatternCanvas = new SKCanvas(prePatternBitmap))
                {
                    //Build Pattern...
                    float x = 0, y = 0;
                    for (int repeat = 0; repeat < 3; repeat++)
                    {
                        using (var colorShaderLeft1 = SKShader.CreateLinearGradient(new SKPoint(x + 0, y + prePatternHeight / 2), new SKPoint(x + prePatternWidth / 2, y + 0), new SKColor[] { colorGray4Y, colorGray }, null, SKShaderTileMode.Clamp))
                        {
                            using (var prePaintCSL1 = DlGraphics.GetNewSKPaintWithDefaults())
                            {
                                prePaintCSL1.Shader = colorShaderLeft1;
                                prePatternCanvas.DrawRect(x + 0, y + 0, prePatternWidth / 2, prePatternHeight / 2, prePaintCSL1);
                            }
                        }
                        using (var colorShaderRight1 = SKShader.CreateLinearGradient(new SKPoint(x + 0, y + prePatternHeight), new SKPoint(x + prePatternWidth / 2, y + prePatternHeight / 2), new SKColor[] { colorBlack, colorGray4Z }, null, SKShaderTileMode.Clamp))
                        {
                            using (var prePaintCSR1 = DlGraphics.GetNewSKPaintWithDefaults())
                            {
                                prePaintCSR1.Shader = colorShaderRight1;
                                prePatternCanvas.DrawRect(x + 0, y + prePatternHeight / 2, prePatternWidth / 2, prePatternHeight / 2, prePaintCSR1);
                            }
                        }
                        switch (repeat + 1)
                        {
                            case 0: x = 0; y = 0; break;
                            case 1: x = prePatternWidth / 2; y = -(prePatternHeight / 2); break;
                            case 2: x = prePatternWidth / 2; y = prePatternHeight / 2; break;
                        }
                    }
                    //Done building pattern...
                    SkiaPaintObject.Shader = SKShader.CreateBitmap(prePatternBitmap, SKShaderTileMode.Repeat, SKShaderTileMode.Repeat, GetPaintTransformMatrix(preScale));
                }
            }
        }
        /// <summary>
        /// Builds a six-by-six unit grid with u = W/6. Every row holds a 3u gradient, a 1u black
        /// block and a 2u bar of colorGray5Y, and each row starts one unit further left, wrapping
        /// at the edge, to make a diagonal staircase.
        /// </summary>
        protected internal void CreatePaint_Pattern_CarbonFiber5()
        {
            var colorBlack = GetPaintColor(0, SKColors.Black);
            var colorGray = GetPaintColor(1, SKColors.Gray);
            var colorGray5Z = DlGraphicsHelper.FadeColor(0.51851, colorBlack, colorGray);
            var colorGray5Y = DlGraphicsHelper.FadeColor(0.15, colorBlack, colorGray);
            float preScale = CalculatePaintSpecificPreScale(4f);
            float prePatternWidth = 16f * preScale;
            float prePatternHeight = 16f * preScale;
            using (var prePatternBitmap = new SKBitmap((int)prePatternWidth, (int)prePatternHeight))
            {
                using (var prePatternCanvas = new SKCanvas(prePatternBitmap))
                {
                    //Build Pattern...
                    float x = 0, y = 0;
                    // Draws the gradient plus black piece, 4u wide. Offsets after pass 0 are
                    // (−u,u), (−2u,2u), (−3u,3u), then (5u,u) through (u,5u). Rows 1 to 3 thus get
                    // two draws, one from the left and one wrapped in from the right; row 1 shows
                    // gradient at 5u..6u and 0..2u and black at 2u..3u.
                    for (int repeat = 0; repeat < 9; repeat++)
                    {
                        using (var colorShaderLeft1 = SKShader.CreateLinearGradient(new SKPoint(x + 0, y + 0), new SKPoint(x + prePatternWidth / 2, y + 0), new SKColor[] { colorGray, colorGray5Z }, null, SKShaderTileMode.Clamp))
                        {
                            using (var prePaintCSL1 = DlGraphics.GetNewSKPaintWithDefaults())
                            {
                                prePaintCSL1.Shader = colorShaderLeft1;
                                prePatternCanvas.DrawRect(x + 0, y + 0, prePatternWidth / 2, prePatternHeight / 6, prePaintCSL1);
                            }
                        }
                        using (var prePaintCSR1 = DlGraphics.GetNewSKPaintWithDefaults())
                        {
                            prePaintCSR1.Color = colorBlack;
                            prePatternCanvas.DrawRect(x + prePatternWidth / 2, y + 0, prePatternWidth / 6, prePatternHeight / 6, prePaintCSR1);
                        }
                        switch (repeat + 1)
                        {
                            case 0: x = 0; y = 0; break;
                            case 1: x = -(prePatternWidth / 6); y = prePatternHeight / 6; break;
                            case 2: x = -(prePatternWidth / 6) * 2; y = prePatternHeight / 6 * 2; break;
                            case 3: x = -(prePatternWidth / 6) * 3; y = prePatternHeight / 6 * 3; break;
                            case 4: x = prePatternWidth / 6 * 5; y = prePatternHeight / 6 * 1; break;
                            case 5: x = prePatternWidth / 6 * 4; y = prePatternHeight / 6 * 2; break;
                            case 6: x = prePatternWidth / 6 * 3; y = prePatternHeight / 6 * 3; break;
                            case 7: x = prePatternWidth / 6 * 2; y = prePatternHeight / 6 * 4; break;
                            case 8: x = prePatternWidth / 6 * 1; y = prePatternHeight / 6 * 5; break;
                        }
                    }
                    // Fills the 2u gap left in each row. Here the offset is set before drawing:
                    // row 0 gets a bar at 4u..6u, and row 5 needs two draws, at −u (visible 0..u)
                    // and at 5u (visible 5u..6u), so every row is fully covered.
                    for (int repeat = 0; repeat < 7; repeat++)
                    {
                        switch (repeat)
                        {
                            case 0: x = prePatternWidth / 6 * 4; y = 0; break;
                            case 1: x = prePatternWidth / 6 * 3; y = prePatternHeight / 6 * 1; break;
                            case 2: x = prePatternWidth / 6 * 2; y = prePatternHeight / 6 * 2; break;
                            case 3: x = prePatternWidth / 6 * 1; y = prePatternHeight / 6 * 3; break;
                            case 4: x = 0; y = prePatternHeight / 6 * 4; break;
                            case 5: x = -(prePatternWidth / 6) * 1; y = prePatternHeight / 6 * 5; break;
                            case 6: x = prePatternWidth / 6 * 5; y = prePatternHeight / 6 * 5; break;
                        }
                        using (var prePaintCSR1 = DlGraphics.GetNewSKPaintWithDefaults())
                        {
                            prePaintCSR1.Color = colorGray5Y;
                            prePatternCanvas.DrawRect(x + 0, y + 0, prePatternWidth / 6 * 2, prePatternHeight / 6, prePaintCSR1);
                        }
                    }
                    //Done building pattern...
                    SkiaPaintObject.Shader = SKShader.CreateBitmap(prePatternBitmap, SKShaderTileMode.Repeat, SKShaderTileMode.Repeat, GetPaintTransformMatrix(preScale));
                }
            }
        }
        /// <summary>
        /// A single vertical gradient strip, half the tile wide, drawn on a black background with
        /// the canvas turned −45° about the tile center, so the strip runs diagonally. Its corners
        /// beyond the bitmap are cut off.
        /// </summary>
        protected internal void CreatePaint_Pattern_CarbonFiber6()
        {
            var colorBlack = GetPaintColor(0, SKColors.Black);
            var colorGray = GetPaintColor(1, SKColors.Gray);
            float preScale = CalculatePaintSpecificPreScale(4f);
            float prePatternWidth = 16f * preScale;
            float prePatternHeight = 16f * preScale;
            using (var prePatternBitmap = new SKBitmap((int)prePatternWidth, (int)prePatternHeight))
            {
                using (var prePatternCanvas = new SKCanvas(prePatternBitmap))
                {
                    prePatternCanvas.Clear(colorBlack);
                    // Rotating about the center needs a translate to the center, the rotation, and
                    // a translate back; the drawing calls that follow use tile coordinates.
                    prePatternCanvas.Translate(prePatternWidth / 2, prePatternHeight / 2);
                    prePatternCanvas.RotateDegrees(-45);
                    prePatternCanvas.Translate(-(prePatternWidth / 2), -(prePatternHeight / 2));
                    //Build Pattern...
                    using (var colorShader1 = SKShader.CreateLinearGradient(new SKPoint(prePatternWidth / 2, 0), new SKPoint(prePatternWidth / 2, prePatternHeight), new SKColor[] { colorGray, colorBlack }, null, SKShaderTileMode.Clamp))
                    {
                        using (var prePaintCSL1 = DlGraphics.GetNewSKPaintWithDefaults())
                        {
                            prePaintCSL1.Shader = colorShader1;
                            prePatternCanvas.DrawRect(prePatternWidth / 4, 0, prePatternWidth / 2, prePatternHeight, prePaintCSL1);
                        }
                    }
                    //Done building pattern...
                    SkiaPaintObject.Shader = SKShader.CreateBitmap(prePatternBitmap, SKShaderTileMode.Repeat, SKShaderTileMode.Repeat, GetPaintTransformMatrix(preScale));
                }
            }
        }
        /// <summary>
        /// Draws one hexagon outline with horizontal connectors on a 24 × 14 unit tile. The
        /// hexagon's top and bottom edges lie on the tile edges, so each stroke is half cut, and
        /// the repeated neighbour tile supplies the other half.
        /// </summary>
        protected internal void CreatePaint_Pattern_Honeycomb1()
        {
            var colorBlack = GetPaintColor(0, SKColors.Black);
            var colorGray = GetPaintColor(1, SKColors.Gray);
            float preScale = CalculatePaintSpecificPreScale(4f);
            float prePatternWidth = 24f * preScale;
            float prePatternHeight = 14f * preScale;
            float preThickness = 2f * preScale;
            using (var prePatternBitmap = new SKBitmap((int)prePatternWidth, (int)prePatternHeight))
            {
                using (var prePatternCanvas = new SKCanvas(prePatternBitmap))
                {
                    prePatternCanvas.Clear(colorBlack);
                    //Build Pattern...
                    float cy = prePatternHeight / 2, cw = prePatternWidth * 2 / 3, cw4 = cw / 4, cx = (prePatternWidth - cw) / 2;
                    // In units before pre-scaling: cw = 16, cw4 = 4, cx = 4 and cy = 7. The
                    // hexagon's vertices are (20,7), (16,0), (8,0), (4,7), (8,14) and (16,14).
                    using (var prePath = new SKPath())
                    {
                        prePath.MoveTo(cx + cw, cy);
                        prePath.LineTo(cx + (cw - cw4), 0);
                        prePath.LineTo(cx + cw4, 0);
                        prePath.LineTo(cx + 0f, cy);
                        prePath.LineTo(cx + cw4, prePatternHeight);
                        prePath.LineTo(cx + (cw - cw4), prePatternHeight);
                        prePath.LineTo(cx + cw, cy);
                        // Connector from the right vertex runs to x = 28, past the 24-unit edge,
                        // where the bitmap cuts it; the repeat joins it to the next tile's left
                        // connector.
                        prePath.LineTo(cx + prePatternWidth, cy);
                        // Starts a separate subpath so the left connector, from the left vertex to
                        // x = 0, is not joined to the right one.
                        prePath.MoveTo(cx + 0, cy);
                        prePath.LineTo(0, cy);
                        using (var strokePenPaint = DlGraphics.GetNewSKPaintWithDefaults())
                        {
                            strokePenPaint.Style = SKPaintStyle.Stroke;
                            // Square caps extend each open end by half the stroke width, closing
                            // gaps where connectors meet the tile edge.
                            strokePenPaint.StrokeCap = SKStrokeCap.Square;
                            strokePenPaint.Color = colorGray;
                            strokePenPaint.StrokeWidth = preThickness;
                            prePatternCanvas.DrawPath(prePath, strokePenPaint);
                        }
                    }
                    //Done building pattern...
                    SkiaPaintObject.Shader = SKShader.CreateBitmap(prePatternBitmap, SKShaderTileMode.Repeat, SKShaderTileMode.Repeat, GetPaintTransformMatrix(preScale));
                }
            }
        }
        /// <summary>
        /// Fills a 30 × 16 unit tile black everywhere except round holes that show the gray
        /// background: one hole at the center and a quarter hole at each corner. Across four tiles
        /// the quarter holes form whole circles.
        /// </summary>
        protected internal void CreatePaint_Pattern_MeshRound1()
        {
            var colorBlack = GetPaintColor(0, SKColors.Black);
            var colorGray = GetPaintColor(1, SKColors.Gray);
            float preScale = CalculatePaintSpecificPreScale(4f);
            float prePatternWidth = 30f * preScale;
            float prePatternHeight = 16f * preScale;
            using (var prePatternBitmap = new SKBitmap((int)prePatternWidth, (int)prePatternHeight))
            {
                using (var prePatternCanvas = new SKCanvas(prePatternBitmap))
                {
                    prePatternCanvas.Clear(colorGray);
                    //Build Pattern...
                    float cx = prePatternWidth / 2, cy = prePatternHeight / 2, cr = prePatternHeight / 2.5f;
                    // The hole radius is the tile height divided by 2.5: 6.4 units, times the
                    // pre-scale.
                    using (var prePath = new SKPath())
                    {
                        prePath.AddRect(new SKRect(0, 0, prePatternWidth, prePatternHeight));
                        // The rectangle is added clockwise, the AddRect default, and the circles
                        // counter-clockwise. Under SkiaSharp's default winding fill the opposite
                        // directions cancel, leaving each circle unfilled.
                        prePath.AddCircle(cx, cy, cr, SKPathDirection.CounterClockwise);
                        prePath.AddCircle(0, 0, cr, SKPathDirection.CounterClockwise);
                        prePath.AddCircle(prePatternWidth, 0, cr, SKPathDirection.CounterClockwise);
                        prePath.AddCircle(0, prePatternHeight, cr, SKPathDirection.CounterClockwise);
                        prePath.AddCircle(prePatternWidth, prePatternHeight, cr, SKPathDirection.CounterClockwise);                        
                        using (var prePaint = DlGraphics.GetNewSKPaintWithDefaults())
                        {
                            prePaint.Color = colorBlack;
                            prePatternCanvas.DrawPath(prePath, prePaint);
                        }
                    }
                    //Done building pattern...
                    SkiaPaintObject.Shader = SKShader.CreateBitmap(prePatternBitmap, SKShaderTileMode.Repeat, SKShaderTileMode.Repeat, GetPaintTransformMatrix(preScale));
                }
            }
        }
        /// <summary>
        /// Uses only color index 0, falling back to black, with no shader; rotation and fitment
        /// then have no visible effect on the fill.
        /// </summary>
        protected internal void CreatePaint_SolidColor()
        {
            SkiaPaintObject.Color = GetPaintColor(0, SKColors.Black);
        }
        //Class-End...
    }
}
