/*
 * Fits a SkiaSharp path into a target rectangle with two transforms: first a scale chosen by a
 * scaling mode and flags, then a translation chosen by horizontal and vertical alignment modes.
 * DlPathUtilsReferenceSize describes a rectangle as a point plus four extensions.
 * DlPathUtilsFitmentOptions can carry one such reference to measure scaling against and another to
 * align against, in place of the path's own bounds. FitPathToRect copies the path and hands the
 * copy to ModifyPathToFitRect, which does all the work in place. Scaling happens about the origin,
 * so the translation step must run after it and measures the already scaled path.
 */
using System;
using System.Linq;
using SkiaSharp;

namespace EvraNo.Graphics.Helper
{
    /// <summary>
    /// A rectangle given as a point with a separate distance out from it on each side. The
    /// extensions are public and may be edited after construction, and ModifyPathToFitRect also
    /// uses this type to carry per-side margins around a point at the origin.
    /// </summary>
    public class DlPathUtilsReferenceSize
    {
        SKPoint referencePoint = SKPoint.Empty;

        public float ExtensionUp;
        public float ExtensionDown;
        public float ExtensionLeft;
        public float ExtensionRight;

        public DlPathUtilsReferenceSize(SKPoint refPoint, float Up, float Down, float Left, float Right)
        {
            referencePoint = refPoint;

            ExtensionUp = Up;
            ExtensionDown = Down;
            ExtensionLeft = Left;
            ExtensionRight = Right;
        }

        /// <summary>
        /// Convert this ReferenceSize to a Rectangle for use in fitting paths to.
        /// </summary>
        /// <returns></returns>
        public SKRect ToRect()
        {
            // Left and top subtract their extensions while right and bottom add theirs; point
            // (50,50) with Up 10, Down 20, Left 5, Right 15 gives the rectangle (45,40)-(65,70).
            return new SKRect(
                referencePoint.X - ExtensionLeft,
                referencePoint.Y - ExtensionUp,
                referencePoint.X + ExtensionRight,
                referencePoint.Y + ExtensionDown
            );
        }

        /// <summary>
        /// Apply this ReferenceSize, including any extensions, to a Rectangle.
        /// Useful for converting a rectangle around the path boundaries into a rectangle overlaid with a ReferenceSize.
        /// </summary>
        /// <param name="Input"></param>
        /// <returns></returns>
        public SKRect ApplyToRect(SKRect Input)
        {
            // The reference point plays no part here; only the four extensions push the sides
            // outward, and a negative extension pulls a side inward instead. For example
            // (0,0,100,50) with Up 10, Down 20, Left 5, Right 15 becomes (-5,-10,115,70), and the
            // caller's rectangle, passed by value as a struct, is not changed.
            SKRect output = new SKRect(Input.Left, Input.Top, Input.Right, Input.Bottom);

            output.Left -= this.ExtensionLeft;
            output.Right += this.ExtensionRight;
            output.Top -= this.ExtensionUp;
            output.Bottom += this.ExtensionDown;

            return output;
        }
    }

    /// <summary>
    /// Settings read by ModifyPathToFitRect; a default instance aspect-fits, only shrinking, and
    /// centres the result on both axes.
    /// </summary>
    public class DlPathUtilsFitmentOptions
    {
        /// <summary>
        /// Rectangle to align against instead of the path's tight bounds; when null, the path's own
        /// tight bounds are aligned.
        /// </summary>
        public DlPathUtilsReferenceSize alignmentReference;
        /// <summary>
        /// Rectangle whose width and height stand in for the path's bounds when computing scale
        /// ratios; when null, the path's Bounds are used.
        /// </summary>
        public DlPathUtilsReferenceSize scalingReference;

        public DlPathUtilsScalingMode scalingMode = DlPathUtilsScalingMode.AspectFit;
        public DlPathUtilsScalingFlags scalingFlags = DlPathUtilsScalingFlags.ScaleDown | DlPathUtilsScalingFlags.ScaleVertically | DlPathUtilsScalingFlags.ScaleHorizontally;

        public DlPathUtilsHorizontalAlignmentMode alignmentHorizontal = DlPathUtilsHorizontalAlignmentMode.AlignCenter;
        public DlPathUtilsVerticalAlignmentMode alignmentVertical = DlPathUtilsVerticalAlignmentMode.AlignMiddle;
    }

    public class DlPathUtils
    {
        /// <summary>
        /// Fits an SKPath to an Rectangle, and returns the fitted SKPath.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="rect"></param>
        /// <param name="options">Fitment options. Can be null for defaults.</param>
        /// <returns></returns>
        public static SKPath FitPathToRect(SKPath path, SKRect rect, DlPathUtilsFitmentOptions options = null)
        {
            // Only the copy is transformed and returned, so the caller owns the new path and the
            // input path is left as it was.
            SKPath output = new SKPath(path);

            ModifyPathToFitRect(output, rect, options);

            return output;
        }

        /// <summary>
        /// Transforms an SKPath to fit a Rectangle, in-place.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="rect"></param>
        /// <param name="options">Fitment options. Can be null for defaults.</param>
        public static void ModifyPathToFitRect(SKPath path, SKRect rect, DlPathUtilsFitmentOptions options = null)
        {
            SKMatrix dstMatrix = SKMatrix.CreateIdentity();
            // Scale ratios use Bounds, which can include curve control points, while alignment
            // below uses TightBounds, which follow the drawn outline.
            SKRect scalingPathReferenceRect = path.Bounds;

            // These tight bounds are taken before scaling. The alignment reference margins are
            // measured against the unscaled path and scaled further down, then applied to the
            // scaled tight bounds.
            SKRect alignmentRect = path.TightBounds;

            if (options == null)
            {
                // A fresh default instance is made on each call, so the flag defaulting below
                // touches no object the caller holds in this case.
                options = new DlPathUtilsFitmentOptions();
            }

            if (options.scalingReference != null)
            {
                scalingPathReferenceRect = options.scalingReference.ToRect();
            }


            // With neither axis flag set, both are written into the options object itself, so a
            // caller's instance keeps them after the call.
            if (!options.scalingFlags.HasFlag(DlPathUtilsScalingFlags.ScaleHorizontally) && !options.scalingFlags.HasFlag(DlPathUtilsScalingFlags.ScaleVertically))
            {
                options.scalingFlags |= (DlPathUtilsScalingFlags.ScaleVertically | DlPathUtilsScalingFlags.ScaleHorizontally); //Default to scaling both if nothing is specified.
            }

            // Each mode works from the ratio of target size to reference size; a 200x100 target
            // against a 50x50 reference gives 4 across and 2 down. A reference with zero width or
            // height makes a ratio infinite or NaN under float division.
            switch (options.scalingMode)
            {
                case DlPathUtilsScalingMode.Fill:
                    // Fill scales each axis on its own and leaves an axis whose flag is missing at
                    // the identity scale of 1, so the example gives 4 and 2 with both axes on, or
                    // 4 and 1 with only horizontal.
                    if (options.scalingFlags.HasFlag(DlPathUtilsScalingFlags.ScaleHorizontally))
                    {
                        dstMatrix.ScaleX = rect.Width / scalingPathReferenceRect.Width;
                    }

                    if (options.scalingFlags.HasFlag(DlPathUtilsScalingFlags.ScaleVertically))
                    {
                        dstMatrix.ScaleY = rect.Height / scalingPathReferenceRect.Height;
                    }

                    //Line scaling flags
                    if (!options.scalingFlags.HasFlag(DlPathUtilsScalingFlags.ScaleUpAndDown))
                    {
                        // Unless the ScaleUpAndDown test passes, ScaleUp is checked first and
                        // keeps each ratio at least 1; otherwise ScaleDown keeps it at most 1, and
                        // with neither flag the path keeps its size. Under ScaleDown the example's
                        // 4 and 2 both become 1, while a ratio of 0.5 would stay 0.5.
                        if (options.scalingFlags.HasFlag(DlPathUtilsScalingFlags.ScaleUp))
                        {
                            dstMatrix.ScaleX = Math.Max(dstMatrix.ScaleX, 1);
                            dstMatrix.ScaleY = Math.Max(dstMatrix.ScaleY, 1);
                        }
                        else if (options.scalingFlags.HasFlag(DlPathUtilsScalingFlags.ScaleDown))
                        {
                            dstMatrix.ScaleX = Math.Min(dstMatrix.ScaleX, 1);
                            dstMatrix.ScaleY = Math.Min(dstMatrix.ScaleY, 1);
                        }
                        else
                        {
                            dstMatrix.ScaleX = 1;
                            dstMatrix.ScaleY = 1;
                        }
                    }
                    break;

                case DlPathUtilsScalingMode.AspectFill:
                    // AspectFill takes the larger ratio so the path covers the target on both axes
                    // and may overflow one; the example gives 4. The axis flags play no part in
                    // either aspect mode.
                    float f1 = (rect.Width / scalingPathReferenceRect.Width); //x
                    float f2 = (rect.Height / scalingPathReferenceRect.Height); //y
                    float f3 = Math.Max(f1, f2); //Biggest


                    // The same up/down clamping as in Fill, applied to the one shared ratio.
                    if (!options.scalingFlags.HasFlag(DlPathUtilsScalingFlags.ScaleUpAndDown))
                    {
                        if (options.scalingFlags.HasFlag(DlPathUtilsScalingFlags.ScaleUp))
                        {
                            f3 = Math.Max(f3, 1);
                        }
                        else if (options.scalingFlags.HasFlag(DlPathUtilsScalingFlags.ScaleDown))
                        {
                            f3 = Math.Min(f3, 1);
                        }
                        else
                        {
                            f3 = 1;
                        }
                    }

                    dstMatrix.ScaleX = f3; //Scale both equally
                    dstMatrix.ScaleY = f3;

                    break;

                case DlPathUtilsScalingMode.AspectFit:

                    // AspectFit takes the smaller ratio so the whole reference fits inside the
                    // target; the example gives 2, which ScaleDown alone clamps to 1.
                    f1 = (rect.Width / scalingPathReferenceRect.Width); //x
                    f2 = (rect.Height / scalingPathReferenceRect.Height); //y
                    f3 = Math.Min(f1, f2);

                    if (!options.scalingFlags.HasFlag(DlPathUtilsScalingFlags.ScaleUpAndDown))
                    {
                        if (options.scalingFlags.HasFlag(DlPathUtilsScalingFlags.ScaleUp))
                        {
                            f3 = Math.Max(f3, 1);
                        }
                        else if (options.scalingFlags.HasFlag(DlPathUtilsScalingFlags.ScaleDown))
                        {
                            f3 = Math.Min(f3, 1);
                        }
                        else
                        {
                            f3 = 1;
                        }
                    }

                    dstMatrix.ScaleX = f3; //Scale both equally
                    dstMatrix.ScaleY = f3;
                    
                    break;

                // The identity matrix stays, so the path keeps its size and only alignment moves
                // it.
                case DlPathUtilsScalingMode.None:
                    break;
            }

            // Scaling is about the origin, so the path also shifts position; the translation built
            // below puts it in place.
            path.Transform(dstMatrix);

            DlPathUtilsReferenceSize deltaReferences = null;
            DlPathUtilsReferenceSize scaledDeltaReferences = null;
            if (options.alignmentReference != null)
            {
                SKRect alignmentReferenceRect = options.alignmentReference.ToRect();

                // Margins from the unscaled tight bounds out to the alignment reference, positive
                // where the reference lies outside them; tight bounds with top 10 against a
                // reference with top 0 give Up 10.
                deltaReferences = new DlPathUtilsReferenceSize(new SKPoint(0,0), alignmentRect.Top - alignmentReferenceRect.Top, alignmentReferenceRect.Bottom - alignmentRect.Bottom, alignmentRect.Left - alignmentReferenceRect.Left, alignmentReferenceRect.Right - alignmentRect.Right);

                scaledDeltaReferences = new DlPathUtilsReferenceSize(new SKPoint(0, 0), 0,0,0,0);

                // Margins scale with the path so the reference keeps its proportion to the path.
                // At scale 2 that Up of 10 becomes 20, and since the tight top of 10 scales to 20,
                // the aligned top lands at 0, just where the reference top of 0 scales to.
                scaledDeltaReferences.ExtensionUp = deltaReferences.ExtensionUp * dstMatrix.ScaleY;
                scaledDeltaReferences.ExtensionDown = deltaReferences.ExtensionDown * dstMatrix.ScaleY;
                scaledDeltaReferences.ExtensionLeft = deltaReferences.ExtensionLeft * dstMatrix.ScaleX;
                scaledDeltaReferences.ExtensionRight = deltaReferences.ExtensionRight * dstMatrix.ScaleX;
            } else
            {
                // Zero margins make the alignment rectangle equal to the scaled tight bounds.
                scaledDeltaReferences = new DlPathUtilsReferenceSize(new SKPoint(0, 0), 0, 0, 0, 0);
            }

            // Tight bounds are read again after scaling, so the alignment rectangle matches the
            // path as it now is.
            SKRect pathAlignmentRect = scaledDeltaReferences.ApplyToRect(path.TightBounds);

            // A fresh identity matrix replaces the scale, so the second transform only translates;
            // an axis set to AlignNone keeps 0 and does not move.
            dstMatrix = SKMatrix.CreateIdentity();

            switch (options.alignmentHorizontal)
            {
                case DlPathUtilsHorizontalAlignmentMode.AlignLeft:
                    dstMatrix.TransX = rect.Left - pathAlignmentRect.Left;
                    break;

                case DlPathUtilsHorizontalAlignmentMode.AlignCenter:
                    // Centre alignment brings the midpoints together; a target MidX of 100 and a
                    // path MidX of 30 give TransX 70.
                    dstMatrix.TransX = rect.MidX - pathAlignmentRect.MidX;
                    break;

                case DlPathUtilsHorizontalAlignmentMode.AlignRight:
                    dstMatrix.TransX = rect.Right - pathAlignmentRect.Right;
                    break;

                case DlPathUtilsHorizontalAlignmentMode.AlignNone:
                    break;
            }

            switch (options.alignmentVertical)
            {
                case DlPathUtilsVerticalAlignmentMode.AlignTop:
                    // Edge alignments move the matching edge onto the target's edge; target top 20
                    // and path top 5 give TransY 15.
                    dstMatrix.TransY = rect.Top - pathAlignmentRect.Top;
                    break;

                case DlPathUtilsVerticalAlignmentMode.AlignMiddle:
                    dstMatrix.TransY = rect.MidY - pathAlignmentRect.MidY;
                    break;

                case DlPathUtilsVerticalAlignmentMode.AlignBottom:
                    dstMatrix.TransY = rect.Bottom - pathAlignmentRect.Bottom;
                    break;

                case DlPathUtilsVerticalAlignmentMode.AlignNone:
                    break;
            }

            path.Transform(dstMatrix);

        }
    }
}
