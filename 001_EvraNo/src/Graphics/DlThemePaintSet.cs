using SkiaSharp;

namespace EvraNo.Graphics
{
    /// <summary>
    /// Maps each DlThemePaint key to the DlPaint used for it in one stock style. Keys are written
    /// as integers cast to DlThemePaint. The cast compiles for any int, even one that names no
    /// member, so a mistyped number quietly creates an extra key instead of failing. Dictionary.Add
    /// throws ArgumentException on a repeated key, so each number may appear only once per factory
    /// method. A duplicate fails when the set is built rather than overwriting the earlier entry.
    /// </summary>
    public class DlThemePaintSet : System.Collections.Generic.Dictionary<DlThemePaint, DlPaint>
    {
        /// <summary>
        /// Selects the factory for a stock style. Each call builds a new set, so a caller can
        /// change entries in the result without affecting later calls.
        /// </summary>
        public static DlThemePaintSet CreatePaintSet(DlThemeStockPaintSet stockPaintSet)
        {
            DlThemePaintSet result;

            switch (stockPaintSet)
            {
                case DlThemeStockPaintSet.WhiteBrushed:
                    result = CreatePaintSet_WhiteBrushed();
                    break;

                case DlThemeStockPaintSet.SensorTap_SimpleFlat:
                    result = CreatePaintSet_SensorTap_SimpleFlat();
                    break;

                // Any value other than WhiteBrushed and SensorTap_SimpleFlat lands here, including
                // a number with no named member. So this method never throws for an unknown style
                // and never returns null.
                default:
                    result = CreatePaintSet_Default();
                    break;
            }

            return result;
        }

        /// <summary>
        /// Builds the default style with 29 entries: keys 100 to 907, without 301. Reading key 301
        /// from this set through the indexer throws KeyNotFoundException.
        /// </summary>
        public static DlThemePaintSet CreatePaintSet_Default()
        {
            var result = new DlThemePaintSet();

            // The nested initializers call Add on the lists DlPaint already holds and create no
            // list of their own. So DlPaint must allocate _PaintColors and _PaintEffects itself,
            // and DlPaintEffect must allocate _PaintEffectColorList. If any of them were null,
            // building this set would throw NullReferenceException. The base colour here is the
            // fixed SkiaSharp white, not a DlThemeColor, so it stays white whatever theme colours
            // are set.
            result.Add((DlThemePaint)100, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {SKColors.White}
            });
            // Pattern paint takes two colours, wallpaper primary then wallpaper secondary, in that
            // order. These two effects are built with positional constructor arguments instead of
            // named properties. This entry is identical to key 200 in the brushed set.
            result.Add((DlThemePaint)200, new DlPaint
            {
                PaintType = DlPaintType.Pattern,
                _PatternType = DlPaintPatternType.CarbonFiber1,
                _PaintColors = {new DlColor(DlThemeColor.DashboardWallpaperPrimary, 1.0F, 0.0F), new DlColor(DlThemeColor.DashboardWallpaperSecondary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.ShadowTop, new DlColor(DlThemeColor.Shadow, 0.6F, 0.0F), 0.0F,
                        0.0F),
                    new DlPaintEffect(DlPaintEffectType.Picture_CompanyLogo, new DlColor(DlThemeColor.Shadow, 0.6F, 0.0F), -0.25F, -0.75F, 0.5F, 0.0F)
                }
            });
            result.Add((DlThemePaint)300, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.OuterFramePrimary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.GradientSweep)
                    {
                        // The colour list mirrors around 0.5. Third arguments run 0, 0.1, 0.3 and
                        // then 0.7, 0.9, 1.0, with matching colours and second arguments on each
                        // side, so the first and last entries are equal. Keep the third arguments
                        // ascending from 0.0 to 1.0, and change entries in mirrored pairs to keep
                        // the two ends equal.
                        _PaintEffectCoverage = 0.0F, _PaintEffectIntensity = 0.0F, _PaintEffectPosition = 0.0F, _PaintEffectDirection = -0.375F,
                        _PaintEffectColorList =
                        {
                            new DlColor(DlThemeColor.Highlight, 0.75F, 0.0F),
                            new DlColor(DlThemeColor.Light, 0.65F, 0.1F), new DlColor(DlThemeColor.DarkShadow, 0.5F, 0.3F),
                            new DlColor(DlThemeColor.DarkShadow, 0.5F, 0.7F), new DlColor(DlThemeColor.Light, 0.65F, 0.9F),
                            new DlColor(DlThemeColor.Highlight, 0.75F, 1.0F)
                        }
                    },
                    new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                    {
                        _PaintEffectCoverage = 0.3F, _PaintEffectIntensity = -1F, _PaintEffectPosition = 0.3F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.DarkShadow, 0.9F, 0.0F)}
                    }
                }
            });
            result.Add((DlThemePaint)302, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.InnerFramePrimary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.GradientSweep)
                    {
                        // Uses the same four-entry list and the same direction, 0.125, as keys 603
                        // and 700 in this method. Third arguments 0, 0.25, 0.75, 1.0 mirror around
                        // 0.5, and the two ends are equal.
                        _PaintEffectCoverage = 0.0F, _PaintEffectIntensity = 0.0F, _PaintEffectPosition = 0.0F, _PaintEffectDirection = 0.125F,
                        _PaintEffectColorList =
                        {
                            new DlColor(DlThemeColor.Highlight, 0.2F, 0.0F),
                            new DlColor(DlThemeColor.Light, 0.5F, 0.25F), new DlColor(DlThemeColor.Light, 0.5F, 0.75F),
                            new DlColor(DlThemeColor.Highlight, 0.2F, 1.0F)
                        }
                    }
                }
            });
            result.Add((DlThemePaint)400, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.FacePrimary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.InnerDropShadow)
                    {
                        // Same inner shadow values as the first inner shadow on key 400 in the
                        // brushed set. That style adds a second shadow after it with a positive
                        // intensity.
                        _PaintEffectCoverage = 0.4F, _PaintEffectIntensity = -0.1F, _PaintEffectPosition = 0.4F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.Shadow, 0.9F, 0.0F)}
                    }
                }
            });
            result.Add((DlThemePaint)500, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.TicksLarge, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)501, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.TicksMedium, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)502, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.TicksSmall, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)503, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.TickLabelsLarge, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)504, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.TickLabelsMedium, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)505, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.TickLabelsSmall, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)600, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.PointerPrimary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                    {
                        // This shadow-and-outline pair matches markers 905 to 907. The only
                        // difference is the outline coverage, which is -0.8 here and -0.6 on the
                        // markers.
                        _PaintEffectCoverage = 0.2F, _PaintEffectIntensity = -0.4F, _PaintEffectPosition = 0.2F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.DarkShadow, 0.9F, 0.0F)}
                    },
                    new DlPaintEffect(DlPaintEffectType.OutlineShapeSolid)
                    {
                        _PaintEffectCoverage = -0.8F, _PaintEffectIntensity = 0.0F, _PaintEffectPosition = 0.0F, _PaintEffectDirection = 0.0F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.Shadow, 0.9F, 0.0F)}
                    }
                }
            });
            // Same base colour as key 600, with only a blur effect. The flat set has no entry for
            // this key.
            result.Add((DlThemePaint)601, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.PointerPrimary, 1.0F, 0.0F)},
                _PaintEffects = {new DlPaintEffect(DlPaintEffectType.Blur) {_PaintEffectIntensity = 0.3F}}
            });
            result.Add((DlThemePaint)602, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.PointerMountOuterFramePrimary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.GradientSweep)
                    {
                        // The ends are Highlight at 0.65, and the two middle entries reuse this
                        // paint's own base theme colour at 0.5. The direction, -0.375, is the same
                        // as on key 300.
                        _PaintEffectCoverage = 0.0F, _PaintEffectIntensity = 0.0F, _PaintEffectPosition = 0.0F, _PaintEffectDirection = -0.375F,
                        _PaintEffectColorList =
                        {
                            new DlColor(DlThemeColor.Highlight, 0.65F, 0.0F),
                            new DlColor(DlThemeColor.PointerMountOuterFramePrimary, 0.5F, 0.35F),
                            new DlColor(DlThemeColor.PointerMountOuterFramePrimary, 0.5F, 0.65F),
                            new DlColor(DlThemeColor.Highlight, 0.65F, 1.0F)
                        }
                    },
                    new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                    {
                        _PaintEffectCoverage = 0.2F, _PaintEffectIntensity = -0.4F, _PaintEffectPosition = 0.2F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.DarkShadow, 0.9F, 0.0F)}
                    }
                }
            });
            result.Add((DlThemePaint)603, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.PointerMountInnerFramePrimary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.GradientSweep)
                    {
                        // Same list and direction as key 302 and key 700 in this method.
                        _PaintEffectCoverage = 0.0F, _PaintEffectIntensity = 0.0F, _PaintEffectPosition = 0.0F, _PaintEffectDirection = 0.125F,
                        _PaintEffectColorList =
                        {
                            new DlColor(DlThemeColor.Highlight, 0.2F, 0.0F),
                            new DlColor(DlThemeColor.Light, 0.5F, 0.25F), new DlColor(DlThemeColor.Light, 0.5F, 0.75F),
                            new DlColor(DlThemeColor.Highlight, 0.2F, 1.0F)
                        }
                    }
                }
            });
            result.Add((DlThemePaint)604, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.PointerMountFacePrimary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)700, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.LcdFramePrimary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.GradientSweep)
                    {
                        // Same list and direction as keys 302 and 603 in this method.
                        _PaintEffectCoverage = 0.0F, _PaintEffectIntensity = 0.0F, _PaintEffectPosition = 0.0F, _PaintEffectDirection = 0.125F,
                        _PaintEffectColorList =
                        {
                            new DlColor(DlThemeColor.Highlight, 0.2F, 0.0F),
                            new DlColor(DlThemeColor.Light, 0.5F, 0.25F), new DlColor(DlThemeColor.Light, 0.5F, 0.75F),
                            new DlColor(DlThemeColor.Highlight, 0.2F, 1.0F)
                        }
                    }
                }
            });
            result.Add((DlThemePaint)701, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.LcdFacePrimary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.InnerDropShadow)
                    {
                        // Coverage and position are both 0.1, a quarter of the 0.4 used on key
                        // 400, and the intensity here is positive.
                        _PaintEffectCoverage = 0.1F, _PaintEffectIntensity = 0.25F, _PaintEffectPosition = 0.1F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.Shadow, 0.9F, 0.0F)}
                    }
                }
            });
            result.Add((DlThemePaint)702, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.LcdTextPrimary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)800, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.TitlePrimary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)801, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.SubtitlePrimary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)900, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.ColorBand1Primary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)901, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.ColorBand2Primary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)902, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.ColorBand3Primary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)903, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.ColorBand4Primary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)904, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.ColorBand5Primary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)905, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.Marker1Primary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                    {
                        // Markers 905, 906 and 907 differ only in base colour, and they are
                        // identical in all three sets. Editing one marker's effects changes just
                        // that one of the nine entries.
                        _PaintEffectCoverage = 0.2F, _PaintEffectIntensity = -0.4F, _PaintEffectPosition = 0.2F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.DarkShadow, 0.9F, 0.0F)}
                    },
                    new DlPaintEffect(DlPaintEffectType.OutlineShapeSolid)
                    {
                        _PaintEffectCoverage = -0.6F, _PaintEffectIntensity = 0.0F, _PaintEffectPosition = 0.0F, _PaintEffectDirection = 0.0F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.Shadow, 0.9F, 0.0F)}
                    }
                }
            });
            result.Add((DlThemePaint)906, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.Marker2Primary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                    {
                        _PaintEffectCoverage = 0.2F, _PaintEffectIntensity = -0.4F, _PaintEffectPosition = 0.2F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.DarkShadow, 0.9F, 0.0F)}
                    },
                    new DlPaintEffect(DlPaintEffectType.OutlineShapeSolid)
                    {
                        _PaintEffectCoverage = -0.6F, _PaintEffectIntensity = 0.0F, _PaintEffectPosition = 0.0F, _PaintEffectDirection = 0.0F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.Shadow, 0.9F, 0.0F)}
                    }
                }
            });
            result.Add((DlThemePaint)907, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.Marker3Primary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                    {
                        _PaintEffectCoverage = 0.2F, _PaintEffectIntensity = -0.4F, _PaintEffectPosition = 0.2F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.DarkShadow, 0.9F, 0.0F)}
                    },
                    new DlPaintEffect(DlPaintEffectType.OutlineShapeSolid)
                    {
                        _PaintEffectCoverage = -0.6F, _PaintEffectIntensity = 0.0F, _PaintEffectPosition = 0.0F, _PaintEffectDirection = 0.0F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.Shadow, 0.9F, 0.0F)}
                    }
                }
            });

            return result;
        }

        /// <summary>
        /// Builds the flat style with 28 entries: keys 100 to 907, without 301 and 601. Reading
        /// either key through the indexer throws KeyNotFoundException. Frames, pointer and pointer
        /// mount are plain colours here with no sweeps. Only the face has a gradient, and only the
        /// outer frame and the markers keep drop shadows.
        /// </summary>
        public static DlThemePaintSet CreatePaintSet_SensorTap_SimpleFlat()
        {
            var result = new DlThemePaintSet();

            // Keys 100 and 200 are both fixed SkiaSharp black rather than theme colours, so they
            // do not follow wallpaper or theme colour settings.
            result.Add((DlThemePaint)100, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {SKColors.Black}
            });
            result.Add((DlThemePaint)200, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {SKColors.Black}
            });
            result.Add((DlThemePaint)300, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.OuterFramePrimary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                    {
                        // Same outer drop shadow values as key 300 in the default set, but without
                        // the sweep before it.
                        _PaintEffectCoverage = 0.3F, _PaintEffectIntensity = -1F, _PaintEffectPosition = 0.3F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.DarkShadow, 0.9F, 0.0F)}
                    }
                }
            });
            result.Add((DlThemePaint)302, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.InnerFramePrimary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)400, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.FacePrimary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.GradientRadial)
                    {
                        // This is the only radial gradient in the file. It runs from FaceSecondary
                        // at 0.0 to FacePrimary at 1.0. Position 1.25 is the only position value
                        // above 1 anywhere in these sets.
                        _PaintEffectCoverage = 0.0F, _PaintEffectIntensity = 0.0F, _PaintEffectPosition = 1.25F, _PaintEffectDirection = 0.0F,
                        _PaintEffectColorList =
                        {
                            new DlColor(DlThemeColor.FaceSecondary, 1.0F, 0.0F),
                            new DlColor(DlThemeColor.FacePrimary, 1.0F, 1.0F)
                        }
                    }
                }
            });
            result.Add((DlThemePaint)500, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.TicksLarge, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)501, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.TicksMedium, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)502, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.TicksSmall, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)503, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.TickLabelsLarge, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)504, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.TickLabelsMedium, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)505, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.TickLabelsSmall, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)600, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.PointerPrimary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)602, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.PointerMountOuterFramePrimary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)603, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.PointerMountInnerFramePrimary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)604, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.PointerMountFacePrimary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)700, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.LcdFramePrimary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)701, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.LcdFacePrimary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)702, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.LcdTextPrimary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)800, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.TitlePrimary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)801, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.SubtitlePrimary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)900, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.ColorBand1Primary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)901, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.ColorBand2Primary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)902, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.ColorBand3Primary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)903, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.ColorBand4Primary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)904, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.ColorBand5Primary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)905, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.Marker1Primary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                    {
                        // The markers keep both effects even though most of this set has none, so
                        // they match the markers of the other two styles.
                        _PaintEffectCoverage = 0.2F, _PaintEffectIntensity = -0.4F, _PaintEffectPosition = 0.2F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.DarkShadow, 0.9F, 0.0F)}
                    },
                    new DlPaintEffect(DlPaintEffectType.OutlineShapeSolid)
                    {
                        _PaintEffectCoverage = -0.6F, _PaintEffectIntensity = 0.0F, _PaintEffectPosition = 0.0F, _PaintEffectDirection = 0.0F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.Shadow, 0.9F, 0.0F)}
                    }
                }
            });
            result.Add((DlThemePaint)906, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.Marker2Primary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                    {
                        _PaintEffectCoverage = 0.2F, _PaintEffectIntensity = -0.4F, _PaintEffectPosition = 0.2F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.DarkShadow, 0.9F, 0.0F)}
                    },
                    new DlPaintEffect(DlPaintEffectType.OutlineShapeSolid)
                    {
                        _PaintEffectCoverage = -0.6F, _PaintEffectIntensity = 0.0F, _PaintEffectPosition = 0.0F, _PaintEffectDirection = 0.0F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.Shadow, 0.9F, 0.0F)}
                    }
                }
            });
            result.Add((DlThemePaint)907, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.Marker3Primary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                    {
                        _PaintEffectCoverage = 0.2F, _PaintEffectIntensity = -0.4F, _PaintEffectPosition = 0.2F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.DarkShadow, 0.9F, 0.0F)}
                    },
                    new DlPaintEffect(DlPaintEffectType.OutlineShapeSolid)
                    {
                        _PaintEffectCoverage = -0.6F, _PaintEffectIntensity = 0.0F, _PaintEffectPosition = 0.0F, _PaintEffectDirection = 0.0F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.Shadow, 0.9F, 0.0F)}
                    }
                }
            });

            return result;
        }

        /// <summary>
        /// Builds the brushed style with 30 entries. It is the only set with key 301. Entries 100,
        /// 200, 500 to 505, 600 to 604, 702, 800, 801 and 900 to 907 are identical to the default
        /// set. Entries 300, 302, 400, 700 and 701 differ, so a change meant for both styles must
        /// be made in both methods.
        /// </summary>
        public static DlThemePaintSet CreatePaintSet_WhiteBrushed()
        {
            var result = new DlThemePaintSet();

            result.Add((DlThemePaint)100, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {SKColors.White}
            });
            result.Add((DlThemePaint)200, new DlPaint
            {
                PaintType = DlPaintType.Pattern,
                _PatternType = DlPaintPatternType.CarbonFiber1,
                _PaintColors = {new DlColor(DlThemeColor.DashboardWallpaperPrimary, 1.0F, 0.0F), new DlColor(DlThemeColor.DashboardWallpaperSecondary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.ShadowTop, new DlColor(DlThemeColor.Shadow, 0.6F, 0.0F), 0.0F,
                        0.0F),
                    new DlPaintEffect(DlPaintEffectType.Picture_CompanyLogo, new DlColor(DlThemeColor.Shadow, 0.6F, 0.0F), -0.25F, -0.75F, 0.5F, 0.0F)
                }
            });
            result.Add((DlThemePaint)300, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.OuterFramePrimary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.GradientSweep)
                    {
                        // Mirrors around 0.5 like the default outer frame, but with seven entries
                        // and lower second arguments. The middle entry is Light at 0.5, and the
                        // Shadow entries at 0.3 and 0.7 both have 0.0 as their second argument.
                        _PaintEffectCoverage = 0.0F, _PaintEffectIntensity = 0.0F, _PaintEffectPosition = 0.0F, _PaintEffectDirection = -0.375F,
                        _PaintEffectColorList =
                        {
                            new DlColor(DlThemeColor.Highlight, 0.35F, 0.0F),
                            new DlColor(DlThemeColor.Light, 0.3F, 0.1F), new DlColor(DlThemeColor.Shadow, 0.0F, 0.3F),
                            new DlColor(DlThemeColor.Light, 0.05F, 0.5F), new DlColor(DlThemeColor.Shadow, 0.0F, 0.7F),
                            new DlColor(DlThemeColor.Light, 0.3F, 0.9F), new DlColor(DlThemeColor.Highlight, 0.35F, 1.0F)
                        }
                    },
                    new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                    {
                        _PaintEffectCoverage = 0.3F, _PaintEffectIntensity = -1F, _PaintEffectPosition = 0.3F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.DarkShadow, 0.7F, 0.0F)}
                    }
                }
            });
            // Two sweeps are stacked on the OuterFrameSecondary colour with different directions,
            // 0.5 and 0.11. The second list's third arguments are 0, 0.25, 0.48, 0.58, 0.85, 1.0.
            // Key 302 and the last sweep of key 700 use the same positions.
            result.Add((DlThemePaint)301, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.OuterFrameSecondary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.GradientSweep)
                    {
                        // The ends are equal (Highlight at 0.15). The list is not mirrored: the
                        // entry at 0.97 sits just before the closing entry at 1.0.
                        _PaintEffectCoverage = 0.0F, _PaintEffectIntensity = 0.0F, _PaintEffectPosition = 0.0F, _PaintEffectDirection = 0.5F,
                        _PaintEffectColorList =
                        {
                            new DlColor(DlThemeColor.Highlight, 0.15F, 0.0F),
                            new DlColor(DlThemeColor.Light, 0.3F, 0.25F), new DlColor(DlThemeColor.Light, 0.15F, 0.75F),
                            new DlColor(DlThemeColor.Highlight, 0.05F, 0.97F), new DlColor(DlThemeColor.Highlight, 0.15F, 1.0F)
                        }
                    },
                    new DlPaintEffect(DlPaintEffectType.GradientSweep)
                    {
                        _PaintEffectCoverage = 0.0F, _PaintEffectIntensity = 0.0F, _PaintEffectPosition = 0.0F, _PaintEffectDirection = 0.11F,
                        _PaintEffectColorList =
                        {
                            new DlColor(DlThemeColor.Shadow, 0.25F, 0.0F),
                            new DlColor(DlThemeColor.Shadow, 0.175F, 0.25F), new DlColor(DlThemeColor.Highlight, 0.38F, 0.48F),
                            new DlColor(DlThemeColor.Highlight, 0.31F, 0.58F), new DlColor(DlThemeColor.Shadow, 0.55F, 0.85F),
                            new DlColor(DlThemeColor.Shadow, 0.25F, 1.0F)
                        }
                    }
                }
            });
            result.Add((DlThemePaint)302, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.InnerFramePrimary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.GradientSweep)
                    {
                        // Same six colours and positions as the second sweep of key 301, but with
                        // other second arguments and direction 0.679. The ends are equal (Shadow
                        // at 0.5).
                        _PaintEffectCoverage = 0.0F, _PaintEffectIntensity = 0.0F, _PaintEffectPosition = 0.0F, _PaintEffectDirection = 0.679F,
                        _PaintEffectColorList =
                        {
                            new DlColor(DlThemeColor.Shadow, 0.5F, 0.0F),
                            new DlColor(DlThemeColor.Shadow, 0.35F, 0.25F), new DlColor(DlThemeColor.Highlight, 0.7F, 0.48F),
                            new DlColor(DlThemeColor.Highlight, 0.65F, 0.58F), new DlColor(DlThemeColor.Shadow, 0.11F, 0.85F),
                            new DlColor(DlThemeColor.Shadow, 0.5F, 1.0F)
                        }
                    }
                }
            });
            // Effects are appended in the written order. First comes noise, then a sweep whose two
            // entries are both FacePrimary at 0.95, then two inner shadows whose intensities have
            // opposite signs. Keys 700 and 701 reuse the same noise values, coverage 0.8 and
            // intensity 12.8.
            result.Add((DlThemePaint)400, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.FacePrimary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.NoiseTurbulence) {_PaintEffectCoverage = 0.8F, _PaintEffectIntensity = 12.8F},
                    new DlPaintEffect(DlPaintEffectType.GradientSweep)
                    {
                        _PaintEffectCoverage = 0.0F, _PaintEffectIntensity = 0.0F, _PaintEffectPosition = 0.0F, _PaintEffectDirection = 0.625F,
                        _PaintEffectColorList =
                        {
                            new DlColor(DlThemeColor.FacePrimary, 0.95F, 0.0F),
                            new DlColor(DlThemeColor.FacePrimary, 0.95F, 1.0F)
                        }
                    },
                    new DlPaintEffect(DlPaintEffectType.InnerDropShadow)
                    {
                        _PaintEffectCoverage = 0.4F, _PaintEffectIntensity = -0.1F, _PaintEffectPosition = 0.4F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.Shadow, 0.9F, 0.0F)}
                    },
                    new DlPaintEffect(DlPaintEffectType.InnerDropShadow)
                    {
                        _PaintEffectCoverage = 0.2F, _PaintEffectIntensity = 0.1F, _PaintEffectPosition = 0.2F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.Shadow, 1.0F, 0.0F)}
                    }
                }
            });
            result.Add((DlThemePaint)500, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.TicksLarge, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)501, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.TicksMedium, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)502, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.TicksSmall, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)503, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.TickLabelsLarge, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)504, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.TickLabelsMedium, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)505, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.TickLabelsSmall, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)600, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.PointerPrimary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                    {
                        _PaintEffectCoverage = 0.2F, _PaintEffectIntensity = -0.4F, _PaintEffectPosition = 0.2F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.DarkShadow, 0.9F, 0.0F)}
                    },
                    new DlPaintEffect(DlPaintEffectType.OutlineShapeSolid)
                    {
                        _PaintEffectCoverage = -0.8F, _PaintEffectIntensity = 0.0F, _PaintEffectPosition = 0.0F, _PaintEffectDirection = 0.0F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.Shadow, 0.9F, 0.0F)}
                    }
                }
            });
            result.Add((DlThemePaint)601, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.PointerPrimary, 1.0F, 0.0F)},
                _PaintEffects = {new DlPaintEffect(DlPaintEffectType.Blur) {_PaintEffectIntensity = 0.3F}}
            });
            result.Add((DlThemePaint)602, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.PointerMountOuterFramePrimary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.GradientSweep)
                    {
                        // Identical to key 602 in the default set, including direction -0.375.
                        _PaintEffectCoverage = 0.0F, _PaintEffectIntensity = 0.0F, _PaintEffectPosition = 0.0F, _PaintEffectDirection = -0.375F,
                        _PaintEffectColorList =
                        {
                            new DlColor(DlThemeColor.Highlight, 0.65F, 0.0F),
                            new DlColor(DlThemeColor.PointerMountOuterFramePrimary, 0.5F, 0.35F),
                            new DlColor(DlThemeColor.PointerMountOuterFramePrimary, 0.5F, 0.65F),
                            new DlColor(DlThemeColor.Highlight, 0.65F, 1.0F)
                        }
                    },
                    new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                    {
                        _PaintEffectCoverage = 0.2F, _PaintEffectIntensity = -0.4F, _PaintEffectPosition = 0.2F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.DarkShadow, 0.9F, 0.0F)}
                    }
                }
            });
            result.Add((DlThemePaint)603, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.PointerMountInnerFramePrimary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.GradientSweep)
                    {
                        // Identical to key 603 in the default set.
                        _PaintEffectCoverage = 0.0F, _PaintEffectIntensity = 0.0F, _PaintEffectPosition = 0.0F, _PaintEffectDirection = 0.125F,
                        _PaintEffectColorList =
                        {
                            new DlColor(DlThemeColor.Highlight, 0.2F, 0.0F),
                            new DlColor(DlThemeColor.Light, 0.5F, 0.25F), new DlColor(DlThemeColor.Light, 0.5F, 0.75F),
                            new DlColor(DlThemeColor.Highlight, 0.2F, 1.0F)
                        }
                    }
                }
            });
            result.Add((DlThemePaint)604, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.PointerMountFacePrimary, 1.0F, 0.0F)}
            });
            // Three layers sit on the frame colour. First the shared noise, then a uniform sweep
            // of LcdFramePrimary at 0.85, then the six-position sweep used on key 302. In that
            // last sweep the Highlight entries are 0.9 and 0.85 instead of 0.7 and 0.65.
            result.Add((DlThemePaint)700, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.LcdFramePrimary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.NoiseTurbulence) {_PaintEffectCoverage = 0.8F, _PaintEffectIntensity = 12.8F},
                    new DlPaintEffect(DlPaintEffectType.GradientSweep)
                    {
                        _PaintEffectCoverage = 0.0F, _PaintEffectIntensity = 0.0F, _PaintEffectPosition = 0.0F, _PaintEffectDirection = 0.625F,
                        _PaintEffectColorList =
                        {
                            new DlColor(DlThemeColor.LcdFramePrimary, 0.85F, 0.0F),
                            new DlColor(DlThemeColor.LcdFramePrimary, 0.85F, 1.0F)
                        }
                    },
                    new DlPaintEffect(DlPaintEffectType.GradientSweep)
                    {
                        _PaintEffectCoverage = 0.0F, _PaintEffectIntensity = 0.0F, _PaintEffectPosition = 0.0F, _PaintEffectDirection = 0.625F,
                        _PaintEffectColorList =
                        {
                            new DlColor(DlThemeColor.Shadow, 0.5F, 0.0F),
                            new DlColor(DlThemeColor.Shadow, 0.35F, 0.25F), new DlColor(DlThemeColor.Highlight, 0.9F, 0.48F),
                            new DlColor(DlThemeColor.Highlight, 0.85F, 0.58F), new DlColor(DlThemeColor.Shadow, 0.11F, 0.85F),
                            new DlColor(DlThemeColor.Shadow, 0.5F, 1.0F)
                        }
                    }
                }
            });
            // Same noise and uniform-sweep pattern as key 700, here on LcdFacePrimary at 0.85. It
            // ends with the same inner shadow values as key 701 in the default set.
            result.Add((DlThemePaint)701, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.LcdFacePrimary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.NoiseTurbulence) {_PaintEffectCoverage = 0.8F, _PaintEffectIntensity = 12.8F},
                    new DlPaintEffect(DlPaintEffectType.GradientSweep)
                    {
                        _PaintEffectCoverage = 0.0F, _PaintEffectIntensity = 0.0F, _PaintEffectPosition = 0.0F, _PaintEffectDirection = 0.625F,
                        _PaintEffectColorList =
                        {
                            new DlColor(DlThemeColor.LcdFacePrimary, 0.85F, 0.0F),
                            new DlColor(DlThemeColor.LcdFacePrimary, 0.85F, 1.0F)
                        }
                    },
                    new DlPaintEffect(DlPaintEffectType.InnerDropShadow)
                    {
                        _PaintEffectCoverage = 0.1F, _PaintEffectIntensity = 0.25F, _PaintEffectPosition = 0.1F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.Shadow, 0.9F, 0.0F)}
                    }
                }
            });
            result.Add((DlThemePaint)702, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.LcdTextPrimary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)800, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.TitlePrimary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)801, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.SubtitlePrimary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)900, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.ColorBand1Primary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)901, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.ColorBand2Primary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)902, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.ColorBand3Primary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)903, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.ColorBand4Primary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)904, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.ColorBand5Primary, 1.0F, 0.0F)}
            });
            result.Add((DlThemePaint)905, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.Marker1Primary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                    {
                        _PaintEffectCoverage = 0.2F, _PaintEffectIntensity = -0.4F, _PaintEffectPosition = 0.2F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.DarkShadow, 0.9F, 0.0F)}
                    },
                    new DlPaintEffect(DlPaintEffectType.OutlineShapeSolid)
                    {
                        _PaintEffectCoverage = -0.6F, _PaintEffectIntensity = 0.0F, _PaintEffectPosition = 0.0F, _PaintEffectDirection = 0.0F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.Shadow, 0.9F, 0.0F)}
                    }
                }
            });
            result.Add((DlThemePaint)906, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.Marker2Primary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                    {
                        _PaintEffectCoverage = 0.2F, _PaintEffectIntensity = -0.4F, _PaintEffectPosition = 0.2F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.DarkShadow, 0.9F, 0.0F)}
                    },
                    new DlPaintEffect(DlPaintEffectType.OutlineShapeSolid)
                    {
                        _PaintEffectCoverage = -0.6F, _PaintEffectIntensity = 0.0F, _PaintEffectPosition = 0.0F, _PaintEffectDirection = 0.0F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.Shadow, 0.9F, 0.0F)}
                    }
                }
            });
            result.Add((DlThemePaint)907, new DlPaint
            {
                PaintType = DlPaintType.SolidColor,
                _PaintColors = {new DlColor(DlThemeColor.Marker3Primary, 1.0F, 0.0F)},
                _PaintEffects =
                {
                    new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                    {
                        _PaintEffectCoverage = 0.2F, _PaintEffectIntensity = -0.4F, _PaintEffectPosition = 0.2F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.DarkShadow, 0.9F, 0.0F)}
                    },
                    new DlPaintEffect(DlPaintEffectType.OutlineShapeSolid)
                    {
                        _PaintEffectCoverage = -0.6F, _PaintEffectIntensity = 0.0F, _PaintEffectPosition = 0.0F, _PaintEffectDirection = 0.0F,
                        _PaintEffectColorList = {new DlColor(DlThemeColor.Shadow, 0.9F, 0.0F)}
                    }
                }
            });

            return result;
        }
    }
}
