/*
 * Builds the three stock tables that map each drawing role to a DlPaint, where a paint is a base
 * colour plus an ordered list of effects, given mostly as DlThemeColor roles with numbers rather
 * than fixed colours. CreatePaintSet picks one of three builder methods by enum value, and each
 * builder fills a new dictionary with one Add per role and returns it.
 * DlThemeManager.GetCurrentTheme calls CreatePaintSet_Default directly the first time it runs and
 * keeps the result inside the DlTheme it stores. DlTheme.GetThemePaint reads a role through the
 * dictionary indexer, and DlTheme pairs the set with a colour set that is also keyed by
 * DlThemeColor.
 */
using System.Collections.Generic;
using EvraNo.Graphics;
using SkiaSharp;
using SkiaSharp.Views.WPF;


namespace EvraNo.Graphics
{
    /// <summary>
    /// Each entry maps one drawing role to the paint used for it. This is a Dictionary, so Add
    /// throws ArgumentException if a role is added twice, and every builder below adds each role
    /// exactly once. The three stock sets do not hold the same roles. CenterFrame is present only
    /// in the WhiteBrushed set, and PointerBlur is absent from the SensorTap_SimpleFlat set.
    /// Reading a role that a set lacks through the indexer throws KeyNotFoundException.
    /// </summary>
    public class DlThemePaintSet: Dictionary<DlThemePaint, DlPaint>
    {
        /// <summary>
        /// Every call returns a newly built set with new paint objects, and nothing is cached. A
        /// caller that changes a paint in one result does not affect the sets returned by other
        /// calls.
        /// </summary>
        public static DlThemePaintSet CreatePaintSet(DlThemeStockPaintSet stockPaintSet)
        {
            // Each branch returns straight away, so no case needs a break and nothing runs after
            // the switch. DlThemeManager.GetCurrentTheme calls CreatePaintSet_Default itself and
            // does not pass through this switch, so adding or changing a case here leaves the
            // theme that GetCurrentTheme builds unchanged.
            switch (stockPaintSet)
            {
                // WhiteBrushed is the only stock choice whose set contains a CenterFrame entry. A
                // caller that looks CenterFrame up through the indexer, as DlTheme.GetThemePaint
                // does, only gets a paint back from a set built by this branch.
                case DlThemeStockPaintSet.WhiteBrushed:

                    // This method only builds and returns the dictionary and keeps no reference to
                    // it. Wrapping the result in a DlTheme, as DlThemeManager does with the
                    // default set, is the step that lets DlTheme.GetThemePaint look roles up in
                    // it.
                    return CreatePaintSet_WhiteBrushed();

                // SensorTap_SimpleFlat gives a set without PointerBlur. Dictionary.TryGetValue
                // returns false for that role instead of throwing, whereas DlTheme.GetThemePaint
                // reads through the indexer and throws KeyNotFoundException for it.
                case DlThemeStockPaintSet.SensorTap_SimpleFlat:

                    // The flat set's DashboardWallpaper is a SolidColor paint with one black
                    // colour and no _PatternType assignment. Code that reads a second entry of
                    // _PaintColors on that paint, as the two pattern wallpapers allow, finds only
                    // one entry here.
                    return CreatePaintSet_SensorTap_SimpleFlat();

                // Any other value falls through to the default set instead of raising an error.
                // That includes enum members without their own case and integers cast to
                // DlThemeStockPaintSet that name no member.
                default:

                    // This branch yields the same contents that GetCurrentTheme puts in its first
                    // theme, but as a separate dictionary with its own paint objects. Editing the
                    // paints returned from here therefore does not alter what
                    // DlThemeManager.GetCurrentTheme hands out.
                    return CreatePaintSet_Default();
            }

        }

        /// <summary>
        /// Builds the set that DlThemeManager.GetCurrentTheme installs the first time it runs.
        /// GetCurrentTheme keeps the resulting DlTheme in a static field, so the DlPaint objects
        /// built in that one call are shared by every caller of the current theme. A change made to
        /// one of them after GetThemePaint returns it is seen by all later readers of that theme.
        /// </summary>
        public static DlThemePaintSet CreatePaintSet_Default()
        {
            // The "_PaintColors = { ... }" form used throughout is a nested collection
            // initializer. It calls Add on the collection the object already holds instead of
            // assigning a new one. It therefore depends on DlPaint creating _PaintColors and
            // _PaintEffects, and on DlPaintEffect creating _PaintEffectColorList; if any of these
            // were null, the initializer would throw NullReferenceException.
            DlThemePaintSet paintSet = new DlThemePaintSet();

            // An SKColor goes into _PaintColors here instead of a DlColor, so the collection's Add
            // accepts SKColor, either directly or through an implicit conversion. The value is
            // fixed white and refers to no DlThemeColor role.
            paintSet.Add(DlThemePaint.GenericViewPaint,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        SKColors.White
                    }
                });

            // A Pattern paint that takes two colours in the order primary, secondary. Both effects
            // use DlPaintEffect's positional constructor rather than the named fields used
            // elsewhere; that constructor decides which float goes to which field. The
            // WhiteBrushed set repeats this wallpaper exactly.
            paintSet.Add(DlThemePaint.DashboardWallpaper,
                new DlPaint
                {
                    PaintType = DlPaintType.Pattern,
                    _PatternType = DlPaintPatternType.CarbonFiber1,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.DashboardWallpaperPrimary,1.0f, 0.0f),
                        new DlColor(DlThemeColor.DashboardWallpaperSecondary,1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.ShadowTop, new DlColor(DlThemeColor.Shadow, 0.6f, 0.0f), 0.0f, 0.0f),
                        new DlPaintEffect(DlPaintEffectType.Picture_CompanyLogo, new DlColor(DlThemeColor.Shadow, 0.6f, 0.0f), -0.25f, -0.75f, 0.5f, 0.0f)
                    }
                });

            // The outer frame has an OuterFramePrimary base and two effects, placed in
            // _PaintEffects as sweep first and drop shadow second. Its sweep direction of -0.375
            // is the same as on PointerMountOuterFrame in this set and on the WhiteBrushed outer
            // frame. The inner frames use 0.125, so the gap between the two values is 0.5.
            paintSet.Add(DlThemePaint.OuterFrame,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.OuterFramePrimary, 1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.GradientSweep)
                        {
                            // The colour list is mirror-symmetric about 0.5: Highlight 0.75 at 0.0
                            // and 1.0, Light 0.65 at 0.1 and 0.9, DarkShadow 0.5 at 0.3 and 0.7.
                            // The third values ascend from 0.0 to 1.0 and the two ends are
                            // identical. When one side of a pair changes, change its partner as
                            // well to keep the list symmetric.
                            _PaintEffectCoverage = 0.0f,
                            _PaintEffectIntensity = 0.0f,
                            _PaintEffectPosition = 0.0f,
                            _PaintEffectDirection = -0.375f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.Highlight, 0.75f, 0.0f),
                                new DlColor(DlThemeColor.Light, 0.65f, 0.1f),
                                new DlColor(DlThemeColor.DarkShadow, 0.5f, 0.3f),
                                new DlColor(DlThemeColor.DarkShadow, 0.5f, 0.7f),
                                new DlColor(DlThemeColor.Light, 0.65f, 0.9f),
                                new DlColor(DlThemeColor.Highlight, 0.75f, 1.0f)
                            }
                        },
                        new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                        {
                            _PaintEffectCoverage = 0.3f,
                            _PaintEffectIntensity = -1.0f,
                            _PaintEffectPosition = 0.3f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.DarkShadow, 0.9f, 0.0f)
                            }
                        }
                    }
                });
            // The inner frame has a single sweep and no shadow, unlike the outer frame above it.
            paintSet.Add(DlThemePaint.InnerFrame,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.InnerFramePrimary,1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.GradientSweep)
                        {
                            // This is the same four-entry list and 0.125 direction used by
                            // PointerMountInnerFrame and LcdFrame in this set. The list is
                            // symmetric: Highlight 0.2 at the ends and Light 0.5 at 0.25 and 0.75.
                            _PaintEffectCoverage = 0.0f,
                            _PaintEffectIntensity = 0.0f,
                            _PaintEffectPosition = 0.0f,
                            _PaintEffectDirection = 0.125f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.Highlight, 0.2f, 0.0f),
                                new DlColor(DlThemeColor.Light, 0.5f, 0.25f),
                                new DlColor(DlThemeColor.Light, 0.5f, 0.75f),
                                new DlColor(DlThemeColor.Highlight, 0.2f, 1.0f)
                            }
                        }
                    }
                });
            // The face is a solid FacePrimary with one inner drop shadow; its negative intensity
            // of -0.1 differs from the LCD face's positive 0.25.
            paintSet.Add(DlThemePaint.Face,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.FacePrimary, 1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.InnerDropShadow)
                        {
                            // In every inner and outer drop shadow in this file, coverage and
                            // position have the same value: 0.4 and 0.4 here, 0.3 and 0.3 on the
                            // outer frame, 0.2 and 0.2 on pointers and markers, 0.1 and 0.1 on the
                            // LCD face.
                            _PaintEffectCoverage = 0.4f,
                            _PaintEffectIntensity = -0.1f,
                            _PaintEffectPosition = 0.4f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.Shadow, 0.9f, 0.0f)
                            }
                        }
                    }
                });

            // Ticks, tick labels, title, subtitle and the five colour bands are plain
            // single-colour paints. Each takes the theme colour role whose name matches its own
            // role.
            paintSet.Add(DlThemePaint.TicksLarge,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.TicksLarge,1.0f, 0.0f)
                    }
                });

            // Each Add puts in one dictionary key, so a repeated DlThemePaint key throws
            // ArgumentException while the set is built. A repeated or mismatched DlThemeColor
            // inside the DlColor gets no such check, and a paint with another role's colour goes
            // through this method without any error.
            paintSet.Add(DlThemePaint.TicksMedium,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.TicksMedium,1.0f, 0.0f)
                    }
                });

            // TicksSmall sets only PaintType and one colour. _PaintEffects is left as the new
            // DlPaint creates it, because this initializer adds nothing to it.
            paintSet.Add(DlThemePaint.TicksSmall,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.TicksSmall,1.0f, 0.0f)
                    }
                });

            // Tick labels take their own TickLabels colour roles, separate from the TicksLarge,
            // TicksMedium and TicksSmall roles used for the marks. A colour set can therefore give
            // a label a different colour from the tick beside it.
            paintSet.Add(DlThemePaint.TickLabelsLarge,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.TickLabelsLarge,1.0f, 0.0f)
                    }
                });

            // The medium label paint has the same shape as its large and small neighbours. Only
            // the paint key and the matching colour role change between the three.
            paintSet.Add(DlThemePaint.TickLabelsMedium,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.TickLabelsMedium,1.0f, 0.0f)
                    }
                });

            // After this Add the set holds all six tick and tick label paints, three for marks and
            // three for labels. Each uses 1.0 as its second value and 0.0 as its third, counting
            // the colour role as the first argument.
            paintSet.Add(DlThemePaint.TickLabelsSmall,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.TickLabelsSmall,1.0f, 0.0f)
                    }
                });

            // The pointer has the same outer drop shadow as the markers. Its outline coverage,
            // however, is -0.8 against the markers' -0.6, in this set and in WhiteBrushed alike.
            paintSet.Add(DlThemePaint.Pointer,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.PointerPrimary, 1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                        {
                            // The pointer shadow uses coverage 0.2, intensity -0.4 and position
                            // 0.2 in DarkShadow at 0.9. PointerMountOuterFrame's shadow in this
                            // set has the same numbers, so editing only this block makes the
                            // pointer's shadow differ from the mount ring's.
                            _PaintEffectCoverage = 0.2f,
                            _PaintEffectIntensity = -0.4f,
                            _PaintEffectPosition = 0.2f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.DarkShadow, 0.9f, 0.0f)
                            }
                        },
                        new DlPaintEffect(DlPaintEffectType.OutlineShapeSolid)
                        {
                            _PaintEffectCoverage = -0.8f,
                            _PaintEffectIntensity = 0.0f,
                            _PaintEffectPosition = 0.0f,
                            _PaintEffectDirection = 0.0f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.Shadow, 0.9f, 0.0f)
                            }
                        }
                    }
                });
            // PointerBlur reuses the PointerPrimary role with only a Blur effect. Only the
            // effect's intensity is set, so every other field keeps whatever value a new
            // DlPaintEffect starts with. The SensorTap_SimpleFlat set has no such entry.
            paintSet.Add(DlThemePaint.PointerBlur,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.PointerPrimary,1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.Blur)
                        {
                            // 0.3 is the only number this entry sets. The WhiteBrushed builder
                            // writes its own literal 0.3 for the same role, so a change to the
                            // blur strength here does not reach that set.
                            _PaintEffectIntensity = 0.3f
                        }
                    }
                });
            // Unlike the other frames, the two middle entries of this sweep use the paint's own
            // PointerMountOuterFramePrimary role. Changing that colour therefore shifts both the
            // base colour and the middle of the gradient. The ends are Highlight 0.65 at 0.0 and
            // 1.0.
            paintSet.Add(DlThemePaint.PointerMountOuterFrame,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.PointerMountOuterFramePrimary, 1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.GradientSweep)
                        {
                            // The third values of this sweep are 0.0, 0.35, 0.65 and 1.0. The
                            // middle two add up to 1.0 (0.35 + 0.65), so the stops are symmetric
                            // about 0.5. The two middle stops share a second value of 0.5, while
                            // both ends use 0.65.
                            _PaintEffectCoverage = 0.0f,
                            _PaintEffectIntensity = 0.0f,
                            _PaintEffectPosition = 0.0f,
                            _PaintEffectDirection = -0.375f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.Highlight, 0.65f, 0.0f),
                                new DlColor(DlThemeColor.PointerMountOuterFramePrimary, 0.5f, 0.35f),
                                new DlColor(DlThemeColor.PointerMountOuterFramePrimary, 0.5f, 0.65f),
                                new DlColor(DlThemeColor.Highlight, 0.65f, 1.0f)
                            }
                        },
                        new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                        {
                            _PaintEffectCoverage = 0.2f,
                            _PaintEffectIntensity = -0.4f,
                            _PaintEffectPosition = 0.2f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.DarkShadow, 0.9f, 0.0f)
                            }
                        }
                    }
                });
            // The inner mount ring has a PointerMountInnerFramePrimary base and a single sweep
            // with no shadow. It matches the main InnerFrame paint in every number and differs
            // only in its colour role.
            paintSet.Add(DlThemePaint.PointerMountInnerFrame,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.PointerMountInnerFramePrimary, 1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.GradientSweep)
                        {
                            // Direction 0.125 here against -0.375 on the outer mount ring gives
                            // the same 0.5 gap as between the main inner and outer frames.
                            _PaintEffectCoverage = 0.0f,
                            _PaintEffectIntensity = 0.0f,
                            _PaintEffectPosition = 0.0f,
                            _PaintEffectDirection = 0.125f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.Highlight, 0.2f, 0.0f),
                                new DlColor(DlThemeColor.Light, 0.5f, 0.25f),
                                new DlColor(DlThemeColor.Light, 0.5f, 0.75f),
                                new DlColor(DlThemeColor.Highlight, 0.2f, 1.0f)
                            }
                        }
                    }
                });
            // A flat colour with no effects. Among the default set's frame parts, only this one
            // carries none.
            paintSet.Add(DlThemePaint.PointerMountFace,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.PointerMountFacePrimary,1.0f, 0.0f)
                    }
                });
            // LcdFrame repeats the inner-frame sweep over its own LcdFramePrimary base. In the
            // default set the LCD surround and both inner rings therefore share one gradient shape
            // and differ only in base colour.
            paintSet.Add(DlThemePaint.LcdFrame,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.LcdFramePrimary, 1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.GradientSweep)
                        {
                            // Each DlColor in this list is a new object created for this entry.
                            // LcdFrame shares no list or colour instance with InnerFrame or
                            // PointerMountInnerFrame, even though the numbers match.
                            _PaintEffectCoverage = 0.0f,
                            _PaintEffectIntensity = 0.0f,
                            _PaintEffectPosition = 0.0f,
                            _PaintEffectDirection = 0.125f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.Highlight, 0.2f, 0.0f),
                                new DlColor(DlThemeColor.Light, 0.5f, 0.25f),
                                new DlColor(DlThemeColor.Light, 0.5f, 0.75f),
                                new DlColor(DlThemeColor.Highlight, 0.2f, 1.0f)
                            }
                        }
                    }
                });
            // LcdFace has one effect, an inner drop shadow, on its LcdFacePrimary base. It has no
            // sweep, unlike LcdFrame.
            paintSet.Add(DlThemePaint.LcdFace,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.LcdFacePrimary,1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.InnerDropShadow)
                        {
                            // The LCD face shadow uses positive intensity 0.25, while the gauge
                            // face uses -0.1. Coverage and position are both 0.1.
                            _PaintEffectCoverage = 0.1f,
                            _PaintEffectIntensity = 0.25f,
                            _PaintEffectPosition = 0.1f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.Shadow, 0.9f, 0.0f)
                            }
                        }
                    }
                });
            // LcdText has no effects, like the tick and title paints. Looking it up returns a
            // paint whose only settings are PaintType and the LcdTextPrimary colour.
            paintSet.Add(DlThemePaint.LcdText,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.LcdTextPrimary,1.0f, 0.0f)
                    }
                });

            // Title and Subtitle each use their own Primary role. A colour set can give them
            // different colours even though the two paints are built the same way.
            paintSet.Add(DlThemePaint.Title,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.TitlePrimary,1.0f, 0.0f)
                    }
                });

            // Subtitle takes the SubtitlePrimary role with a second value of 1.0, the same shape
            // as Title above it.
            paintSet.Add(DlThemePaint.Subtitle,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.SubtitlePrimary,1.0f, 0.0f)
                    }
                });

            // ColorBand1 through ColorBand5 each map to the ColorBand Primary role with the same
            // number. Each uses a second value of 1.0 and carries no effects.
            paintSet.Add(DlThemePaint.ColorBand1,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.ColorBand1Primary, 1.0f, 0.0f)
                    }
                });
            // Built like ColorBand1, with the number 2 in both the key and the colour role.
            paintSet.Add(DlThemePaint.ColorBand2,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.ColorBand2Primary, 1.0f, 0.0f)
                    }
                });
            // ColorBand3 follows the same pattern with ColorBand3Primary.
            paintSet.Add(DlThemePaint.ColorBand3,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.ColorBand3Primary, 1.0f, 0.0f)
                    }
                });
            // ColorBand4 uses ColorBand4Primary and, like every band here, carries no effects.
            paintSet.Add(DlThemePaint.ColorBand4,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.ColorBand4Primary, 1.0f, 0.0f)
                    }
                });
            // ColorBand5 with ColorBand5Primary is the last band. The marker paints after it carry
            // effects again, unlike the bands.
            paintSet.Add(DlThemePaint.ColorBand5,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.ColorBand5Primary, 1.0f, 0.0f)
                    }
                });

            // The three marker paints differ only in their colour role. Each has an outer drop
            // shadow (0.2, -0.4, 0.2 in DarkShadow 0.9) and a solid outline with coverage -0.6 in
            // Shadow 0.9. All three stock sets use these same marker values.
            paintSet.Add(DlThemePaint.Marker1,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.Marker1Primary, 1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                        {
                            // In each marker the shadow comes first in _PaintEffects and the
                            // outline second, which is the same order as on the pointer.
                            _PaintEffectCoverage = 0.2f,
                            _PaintEffectIntensity = -0.4f,
                            _PaintEffectPosition = 0.2f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.DarkShadow, 0.9f, 0.0f)
                            }
                        },
                        new DlPaintEffect(DlPaintEffectType.OutlineShapeSolid)
                        {
                            _PaintEffectCoverage = -0.6f,
                            _PaintEffectIntensity = 0.0f,
                            _PaintEffectPosition = 0.0f,
                            _PaintEffectDirection = 0.0f,
                            _PaintEffectColorList = 
                            {
                                new DlColor(DlThemeColor.Shadow, 0.9f, 0.0f)
                            }
                        }
                    }
                });
            // Marker2 differs from Marker1 only in its Marker2Primary base colour. Both of its
            // effect blocks are new objects with the same numbers as Marker1's.
            paintSet.Add(DlThemePaint.Marker2,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.Marker2Primary, 1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                        {
                            // This is again coverage 0.2, intensity -0.4 and position 0.2,
                            // matching Marker1. Changing one marker's shadow without changing the
                            // others makes the markers look unlike each other.
                            _PaintEffectCoverage = 0.2f,
                            _PaintEffectIntensity = -0.4f,
                            _PaintEffectPosition = 0.2f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.DarkShadow, 0.9f, 0.0f)
                            }
                        },
                        new DlPaintEffect(DlPaintEffectType.OutlineShapeSolid)
                        {
                            _PaintEffectCoverage = -0.6f,
                            _PaintEffectIntensity = 0.0f,
                            _PaintEffectPosition = 0.0f,
                            _PaintEffectDirection = 0.0f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.Shadow, 0.9f, 0.0f)
                            }
                        }
                    }
                });
            // Marker3 is the last entry. After this Add the builder returns the filled set without
            // further changes.
            paintSet.Add(DlThemePaint.Marker3,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.Marker3Primary, 1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                        {
                            // The outline below sets intensity, position and direction explicitly
                            // to 0.0. This shadow leaves its direction unassigned, as every drop
                            // shadow in the file does.
                            _PaintEffectCoverage = 0.2f,
                            _PaintEffectIntensity = -0.4f,
                            _PaintEffectPosition = 0.2f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.DarkShadow, 0.9f, 0.0f)
                            }
                        },
                        new DlPaintEffect(DlPaintEffectType.OutlineShapeSolid)
                        {
                            _PaintEffectCoverage = -0.6f,
                            _PaintEffectIntensity = 0.0f,
                            _PaintEffectPosition = 0.0f,
                            _PaintEffectDirection = 0.0f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.Shadow, 0.9f, 0.0f)

                            }
                        }
                    }
                });


            // The default set holds 31 roles, including PointerBlur but not CenterFrame.
            return paintSet;
        }

        /// <summary>
        /// This is the flat theme. The view and the wallpaper are fixed black, the frames carry no
        /// sweep gradients, and the pointer and pointer mount have no effects. The set adds no
        /// PointerBlur entry. The markers keep the same shadow and outline values as the other two
        /// sets.
        /// </summary>
        public static DlThemePaintSet CreatePaintSet_SensorTap_SimpleFlat()
        {
            // The set starts as an empty DlThemePaintSet. Every entry it will contain comes from
            // the Add calls below, and no role is filled in from the default set afterwards.
            DlThemePaintSet paintSet = new DlThemePaintSet();

            // Fixed black SKColor with no theme role, where the other two sets use white here.
            paintSet.Add(DlThemePaint.GenericViewPaint,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        SKColors.Black
                    }
                });

            // A solid colour replaces the carbon-fibre pattern. As a result there is a single
            // colour entry and no wallpaper effects.
            paintSet.Add(DlThemePaint.DashboardWallpaper,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        SKColors.Black
                    }
                });

            // Of the default outer frame's effects, only the drop shadow is kept, with the same
            // 0.3, -1.0, 0.3 values and DarkShadow 0.9.
            paintSet.Add(DlThemePaint.OuterFrame,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.OuterFramePrimary, 1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                        {
                            // The lower edge of this frame is drawn by the shadow alone, since no
                            // sweep precedes it in this set.
                            _PaintEffectCoverage = 0.3f,
                            _PaintEffectIntensity = -1.0f,
                            _PaintEffectPosition = 0.3f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.DarkShadow, 0.9f, 0.0f)
                            }
                        }
                    }
                });
            // The flat InnerFrame is a bare InnerFramePrimary colour with no effects. The default
            // set's inner frame has a sweep in this place.
            paintSet.Add(DlThemePaint.InnerFrame,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.InnerFramePrimary,1.0f, 0.0f)
                    }
                });
            // This is the only paint in the file that uses GradientRadial. It runs from
            // FaceSecondary at 0.0 to FacePrimary at 1.0, over a FacePrimary base.
            paintSet.Add(DlThemePaint.Face,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.FacePrimary,1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.GradientRadial)
                        {
                            // A position of 1.25 is the only effect position above 1.0 in this
                            // file; every other position is between 0.0 and 0.4.
                            _PaintEffectCoverage = 0.0f,
                            _PaintEffectIntensity = 0.0f,
                            _PaintEffectPosition = 1.25f,
                            _PaintEffectDirection = 0.0f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.FaceSecondary, 1.0f, 0.0f),
                                new DlColor(DlThemeColor.FacePrimary, 1.0f, 1.0f)
                            }
                        }
                    }
                });
            // The tick and tick label paints from here down to TickLabelsSmall match the default
            // set's entries value for value.
            paintSet.Add(DlThemePaint.TicksLarge,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.TicksLarge,1.0f, 0.0f)
                    }
                });

            // TicksMedium uses the TicksMedium colour role, as in the other two builders.
            paintSet.Add(DlThemePaint.TicksMedium,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.TicksMedium,1.0f, 0.0f)
                    }
                });

            // TicksSmall is unchanged from the default set.
            paintSet.Add(DlThemePaint.TicksSmall,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.TicksSmall,1.0f, 0.0f)
                    }
                });

            // TickLabelsLarge takes its own label role, separate from the tick mark roles above
            // it.
            paintSet.Add(DlThemePaint.TickLabelsLarge,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.TickLabelsLarge,1.0f, 0.0f)
                    }
                });

            // The medium label paint has the same shape as its neighbours.
            paintSet.Add(DlThemePaint.TickLabelsMedium,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.TickLabelsMedium,1.0f, 0.0f)
                    }
                });

            // This is the small label paint. After it comes the pointer, which in this set is a
            // plain colour.
            paintSet.Add(DlThemePaint.TickLabelsSmall,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.TickLabelsSmall,1.0f, 0.0f)
                    }
                });

            // In this set the pointer has no shadow or outline, even though the markers below keep
            // both.
            paintSet.Add(DlThemePaint.Pointer,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.PointerPrimary, 1.0f, 0.0f)
                    }
                });
            // The pointer mount frames and face are plain single colours here, with none of the
            // sweeps used in the other sets.
            paintSet.Add(DlThemePaint.PointerMountOuterFrame,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.PointerMountOuterFramePrimary, 1.0f, 0.0f)
                    }
                });
            // There is no sweep here either: the inner mount ring is only its
            // PointerMountInnerFramePrimary colour.
            paintSet.Add(DlThemePaint.PointerMountInnerFrame,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.PointerMountInnerFramePrimary, 1.0f, 0.0f)
                    }
                });
            // PointerMountFace is flat in all three sets, so it is the one mount part that does
            // not change between this builder and the others.
            paintSet.Add(DlThemePaint.PointerMountFace,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.PointerMountFacePrimary,1.0f, 0.0f)
                    }
                });
            // LcdFrame keeps only LcdFramePrimary. It has neither the default sweep nor
            // WhiteBrushed's noise and sweeps.
            paintSet.Add(DlThemePaint.LcdFrame,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.LcdFramePrimary,1.0f, 0.0f)
                    }
                });
            // LcdFace drops the inner shadow that the other two sets give it, leaving only
            // LcdFacePrimary.
            paintSet.Add(DlThemePaint.LcdFace,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.LcdFacePrimary,1.0f, 0.0f)
                    }
                });
            // LcdText is the same flat LcdTextPrimary paint as in every stock set.
            paintSet.Add(DlThemePaint.LcdText,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.LcdTextPrimary,1.0f, 0.0f)
                    }
                });

            // Title, like the other text paints, is identical across the three builders.
            paintSet.Add(DlThemePaint.Title,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.TitlePrimary,1.0f, 0.0f)
                    }
                });

            // Subtitle uses SubtitlePrimary, as in the other builders.
            paintSet.Add(DlThemePaint.Subtitle,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.SubtitlePrimary,1.0f, 0.0f)
                    }
                });

            // The five band paints from here on match the default set's bands.
            paintSet.Add(DlThemePaint.ColorBand1,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.ColorBand1Primary, 1.0f, 0.0f)
                    }
                });
            // ColorBand2 uses ColorBand2Primary and has no effects.
            paintSet.Add(DlThemePaint.ColorBand2,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.ColorBand2Primary, 1.0f, 0.0f)
                    }
                });
            // ColorBand3 uses ColorBand3Primary and has no effects.
            paintSet.Add(DlThemePaint.ColorBand3,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.ColorBand3Primary, 1.0f, 0.0f)
                    }
                });
            // ColorBand4 uses ColorBand4Primary and has no effects.
            paintSet.Add(DlThemePaint.ColorBand4,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.ColorBand4Primary, 1.0f, 0.0f)
                    }
                });
            // ColorBand5 uses ColorBand5Primary and is the last flat paint before the markers.
            paintSet.Add(DlThemePaint.ColorBand5,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.ColorBand5Primary, 1.0f, 0.0f)
                    }
                });

            // Marker values are the same as in the default set, so markers look alike across all
            // stock themes.
            paintSet.Add(DlThemePaint.Marker1,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.Marker1Primary, 1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                        {
                            // Marker1's shadow keeps coverage 0.2, intensity -0.4 and position
                            // 0.2. In this set the pointer has none, so the markers are the only
                            // paints here that keep this shadow.
                            _PaintEffectCoverage = 0.2f,
                            _PaintEffectIntensity = -0.4f,
                            _PaintEffectPosition = 0.2f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.DarkShadow, 0.9f, 0.0f)
                            }
                        },
                        new DlPaintEffect(DlPaintEffectType.OutlineShapeSolid)
                        {
                            _PaintEffectCoverage = -0.6f,
                            _PaintEffectIntensity = 0.0f,
                            _PaintEffectPosition = 0.0f,
                            _PaintEffectDirection = 0.0f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.Shadow, 0.9f, 0.0f)
                            }
                        }
                    }
                });
            // Marker2 uses the same two effects as Marker1 over its Marker2Primary base.
            paintSet.Add(DlThemePaint.Marker2,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.Marker2Primary, 1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                        {
                            // The shadow numbers are identical to Marker1's. The outline that
                            // follows uses coverage -0.6 in Shadow at 0.9.
                            _PaintEffectCoverage = 0.2f,
                            _PaintEffectIntensity = -0.4f,
                            _PaintEffectPosition = 0.2f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.DarkShadow, 0.9f, 0.0f)
                            }
                        },
                        new DlPaintEffect(DlPaintEffectType.OutlineShapeSolid)
                        {
                            _PaintEffectCoverage = -0.6f,
                            _PaintEffectIntensity = 0.0f,
                            _PaintEffectPosition = 0.0f,
                            _PaintEffectDirection = 0.0f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.Shadow, 0.9f, 0.0f)
                            }
                        }
                    }
                });
            // Marker3 is the final role of the flat set. Its Add is followed directly by the
            // return.
            paintSet.Add(DlThemePaint.Marker3,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.Marker3Primary, 1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                        {
                            // This is the last copy of the marker shadow in this builder, with the
                            // same values as the two above.
                            _PaintEffectCoverage = 0.2f,
                            _PaintEffectIntensity = -0.4f,
                            _PaintEffectPosition = 0.2f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.DarkShadow, 0.9f, 0.0f)
                            }
                        },
                        new DlPaintEffect(DlPaintEffectType.OutlineShapeSolid)
                        {
                            _PaintEffectCoverage = -0.6f,
                            _PaintEffectIntensity = 0.0f,
                            _PaintEffectPosition = 0.0f,
                            _PaintEffectDirection = 0.0f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.Shadow, 0.9f, 0.0f)

                            }
                        }
                    }
                });


            // This set holds 30 roles: the default set's roles without PointerBlur.
            return paintSet;
        }

        /// <summary>
        /// This set holds every role of the default set plus CenterFrame. Noise textures cover the
        /// face and the LCD frame and face, and the frames use extra sweeps.
        /// </summary>
        public static DlThemePaintSet CreatePaintSet_WhiteBrushed()
        {
            // This is another empty dictionary. The WhiteBrushed entries below create their own
            // objects even where their numbers match the default set's.
            DlThemePaintSet paintSet = new DlThemePaintSet();

            // Fixed white SKColor, the same as in the default set.
            paintSet.Add(DlThemePaint.GenericViewPaint,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        SKColors.White
                    }
                });

            // This is a pattern paint with two colours and two effects built by the positional
            // DlPaintEffect constructor. ShadowTop passes 0.0f and 0.0f after its colour, and the
            // logo effect passes -0.25f, -0.75f, 0.5f and 0.0f.
            paintSet.Add(DlThemePaint.DashboardWallpaper,
                new DlPaint
                {
                    PaintType = DlPaintType.Pattern,
                    _PatternType = DlPaintPatternType.CarbonFiber1,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.DashboardWallpaperPrimary,1.0f, 0.0f),
                        new DlColor(DlThemeColor.DashboardWallpaperSecondary,1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.ShadowTop, new DlColor(DlThemeColor.Shadow, 0.6f, 0.0f), 0.0f, 0.0f),
                        new DlPaintEffect(DlPaintEffectType.Picture_CompanyLogo, new DlColor(DlThemeColor.Shadow, 0.6f, 0.0f), -0.25f, -0.75f, 0.5f, 0.0f)
                    }
                });

            // The drop shadow keeps the default set's geometry (0.3, -1.0, 0.3) but uses
            // DarkShadow at 0.7 instead of 0.9.
            paintSet.Add(DlThemePaint.OuterFrame,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.OuterFramePrimary, 1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.GradientSweep)
                        {
                            // This seven-entry list is also symmetric about 0.5: Highlight 0.35 at
                            // the ends, Light 0.3 at 0.1 and 0.9, Shadow 0.0 at 0.3 and 0.7, and
                            // Light 0.05 alone at 0.5. The values are lower than in the default
                            // outer frame.
                            _PaintEffectCoverage = 0.0f,
                            _PaintEffectIntensity = 0.0f,
                            _PaintEffectPosition = 0.0f,
                            _PaintEffectDirection = -0.375f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.Highlight, 0.35f, 0.0f),
                                new DlColor(DlThemeColor.Light, 0.3f, 0.1f),
                                new DlColor(DlThemeColor.Shadow, 0.0f, 0.3f ),
                                new DlColor(DlThemeColor.Light, 0.05f, 0.5f ),
                                new DlColor(DlThemeColor.Shadow, 0.0f, 0.7f ),
                                new DlColor(DlThemeColor.Light, 0.3f, 0.9f),
                                new DlColor(DlThemeColor.Highlight, 0.35f, 1.0f)
                            }
                        },
                        new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                        {
                            _PaintEffectCoverage = 0.3f,
                            _PaintEffectIntensity = -1.0f,
                            _PaintEffectPosition = 0.3f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.DarkShadow, 0.7f, 0.0f)
                            }
                        }
                    }
                });

            // CenterFrame is added only in this set. Its base colour is the OuterFrameSecondary
            // role, because no CenterFrame colour role is used anywhere in this file. Two
            // GradientSweep effects follow, with directions 0.5 and 0.11.
            paintSet.Add(DlThemePaint.CenterFrame,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.OuterFrameSecondary, 1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.GradientSweep)
                        {
                            // The first sweep's ends are both Highlight 0.15, and an extra
                            // Highlight 0.05 sits at 0.97 just before the closing entry. The
                            // second sweep's ends are both Shadow 0.25.
                            _PaintEffectCoverage = 0.0f,
                            _PaintEffectIntensity = 0.0f,
                            _PaintEffectPosition = 0.0f,
                            _PaintEffectDirection = 0.5f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.Highlight, 0.15f, 0.0f),
                                new DlColor(DlThemeColor.Light, 0.3f, 0.25f),
                                new DlColor(DlThemeColor.Light, 0.15f, 0.75f),
                                new DlColor(DlThemeColor.Highlight, 0.05f, 0.97f),
                                new DlColor(DlThemeColor.Highlight, 0.15f, 1.0f)
                            }
                        },
                        new DlPaintEffect(DlPaintEffectType.GradientSweep)
                        {
                            _PaintEffectCoverage = 0.0f,
                            _PaintEffectIntensity = 0.0f,
                            _PaintEffectPosition = 0.0f,
                            _PaintEffectDirection = 0.11f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.Shadow, 0.25f, 0.0f),
                                new DlColor(DlThemeColor.Shadow, 0.175f, 0.25f ),
                                new DlColor(DlThemeColor.Highlight, 0.38f, 0.48f),
                                new DlColor(DlThemeColor.Highlight, 0.31f, 0.58f ),
                                new DlColor(DlThemeColor.Shadow, 0.55f, 0.85f ),
                                new DlColor(DlThemeColor.Shadow, 0.25f, 1.00f)
                            }
                        }

                    }
                });

            // The stop positions 0.0, 0.25, 0.48, 0.58, 0.85 and 1.0 are shared with the second
            // CenterFrame sweep and the third LcdFrame sweep. Only the direction (0.679 here) and
            // the second values differ. Each list is a separate object, so editing one does not
            // change the others.
            paintSet.Add(DlThemePaint.InnerFrame,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.InnerFramePrimary,1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.GradientSweep)
                        {
                            // In this list, Shadow 0.5 sits at both ends, easing to 0.35 at 0.25,
                            // then Highlight 0.7 at 0.48 and 0.65 at 0.58, then Shadow 0.11 at
                            // 0.85. This list is not symmetric about 0.5, unlike the default
                            // frames' lists, since 0.48 + 0.58 = 1.06 rather than 1.0.
                            _PaintEffectCoverage = 0.0f,
                            _PaintEffectIntensity = 0.0f,
                            _PaintEffectPosition = 0.0f,
                            _PaintEffectDirection = 0.679f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.Shadow, 0.5f, 0.0f),
                                new DlColor(DlThemeColor.Shadow, 0.35f, 0.25f ),
                                new DlColor(DlThemeColor.Highlight, 0.7f, 0.48f),
                                new DlColor(DlThemeColor.Highlight, 0.65f, 0.58f ),
                                new DlColor(DlThemeColor.Shadow, 0.11f, 0.85f ),
                                new DlColor(DlThemeColor.Shadow, 0.5f, 1.00f)
                            }
                        }
                    }
                });

            // This face paint has four effects. NoiseTurbulence comes first, with coverage 0.8 and
            // intensity 12.8. Next is a sweep with two entries that differ only in their third
            // value, so it has no colour change along its length. The last two are inner shadows:
            // the first copies the default Face shadow (0.4, -0.1, 0.4), and the second adds 0.2,
            // 0.1, 0.2 in Shadow at 1.0.
            paintSet.Add(DlThemePaint.Face,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.FacePrimary,1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.NoiseTurbulence)
                        {
                            // The same noise values (0.8 and 12.8) are used on LcdFrame and
                            // LcdFace in this set. The intensity of 12.8 is far outside the -1.0
                            // to 1.0 range that most other fields here stay within.
                            _PaintEffectCoverage = 0.8f,
                            _PaintEffectIntensity = 12.8f
                        },

                        new DlPaintEffect(DlPaintEffectType.GradientSweep)
                        {
                            _PaintEffectCoverage = 0.0f,
                            _PaintEffectIntensity = 0.0f,
                            _PaintEffectPosition = 0.0f,
                            _PaintEffectDirection = 0.625f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.FacePrimary,0.95f, 0.0f),
                                new DlColor(DlThemeColor.FacePrimary,0.95f, 1.0f)
                            }

                        },

                        new DlPaintEffect(DlPaintEffectType.InnerDropShadow)
                        {
                            _PaintEffectCoverage = 0.4f,
                            _PaintEffectIntensity = -0.1f,
                            _PaintEffectPosition = 0.4f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.Shadow, 0.9f, 0.0f)
                            }
                        },
                        new DlPaintEffect(DlPaintEffectType.InnerDropShadow)
                        {
                            _PaintEffectCoverage = 0.2f,
                            _PaintEffectIntensity = 0.1f,
                            _PaintEffectPosition = 0.2f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.Shadow, 1.0f, 0.0f)
                            }
                        }
                    }
                });

            // The tick and tick label paints from here to TickLabelsSmall match the default set.
            paintSet.Add(DlThemePaint.TicksLarge,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.TicksLarge,1.0f, 0.0f)
                    }
                });

            // TicksMedium uses the TicksMedium colour role.
            paintSet.Add(DlThemePaint.TicksMedium,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.TicksMedium,1.0f, 0.0f)
                    }
                });

            // TicksSmall uses the TicksSmall colour role.
            paintSet.Add(DlThemePaint.TicksSmall,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.TicksSmall,1.0f, 0.0f)
                    }
                });

            // TickLabelsLarge uses its own label role.
            paintSet.Add(DlThemePaint.TickLabelsLarge,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.TickLabelsLarge,1.0f, 0.0f)
                    }
                });

            // The medium label paint has the same shape as the large and small ones.
            paintSet.Add(DlThemePaint.TickLabelsMedium,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.TickLabelsMedium,1.0f, 0.0f)
                    }
                });

            // The small label paint closes the run of six text and tick paints.
            paintSet.Add(DlThemePaint.TickLabelsSmall,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.TickLabelsSmall,1.0f, 0.0f)
                    }
                });


            // The pointer matches the default set's pointer: the same base, the same shadow and
            // the -0.8 outline.
            paintSet.Add(DlThemePaint.Pointer,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.PointerPrimary, 1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                        {
                            // The shadow is 0.2, -0.4 and 0.2 in DarkShadow 0.9, equal to the
                            // markers and the mount ring shadow in this set.
                            _PaintEffectCoverage = 0.2f,
                            _PaintEffectIntensity = -0.4f,
                            _PaintEffectPosition = 0.2f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.DarkShadow, 0.9f, 0.0f)
                            }
                        },
                        new DlPaintEffect(DlPaintEffectType.OutlineShapeSolid)
                        {
                            _PaintEffectCoverage = -0.8f,
                            _PaintEffectIntensity = 0.0f,
                            _PaintEffectPosition = 0.0f,
                            _PaintEffectDirection = 0.0f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.Shadow, 0.9f, 0.0f)
                            }
                        }
                    }
                });

            // PointerBlur is identical to the default set's entry: PointerPrimary with a Blur at
            // intensity 0.3.
            paintSet.Add(DlThemePaint.PointerBlur,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.PointerPrimary,1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.Blur)
                        {
                            // Nothing ties this 0.3 to the default builder's 0.3; each is a
                            // separate literal.
                            _PaintEffectIntensity = 0.3f
                        }
                    }
                });

            // The pointer mount frames and face here match the default set value for value.
            paintSet.Add(DlThemePaint.PointerMountOuterFrame,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.PointerMountOuterFramePrimary, 1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.GradientSweep)
                        {
                            // This is the same four-stop sweep as the default set's mount ring:
                            // Highlight 0.65 at the ends and the ring's own colour role at 0.5 in
                            // between.
                            _PaintEffectCoverage = 0.0f,
                            _PaintEffectIntensity = 0.0f,
                            _PaintEffectPosition = 0.0f,
                            _PaintEffectDirection = -0.375f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.Highlight, 0.65f, 0.0f),
                                new DlColor(DlThemeColor.PointerMountOuterFramePrimary, 0.5f, 0.35f),
                                new DlColor(DlThemeColor.PointerMountOuterFramePrimary, 0.5f, 0.65f),
                                new DlColor(DlThemeColor.Highlight, 0.65f, 1.0f)
                            }
                        },
                        new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                        {
                            _PaintEffectCoverage = 0.2f,
                            _PaintEffectIntensity = -0.4f,
                            _PaintEffectPosition = 0.2f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.DarkShadow, 0.9f, 0.0f)
                            }
                        }
                    }
                });
            // The inner mount ring keeps the default 0.125 sweep. The reworked WhiteBrushed
            // InnerFrame sweep above does not carry over to it.
            paintSet.Add(DlThemePaint.PointerMountInnerFrame,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.PointerMountInnerFramePrimary, 1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.GradientSweep)
                        {
                            // The Highlight 0.2 and Light 0.5 stops are the same as in the default
                            // set.
                            _PaintEffectCoverage = 0.0f,
                            _PaintEffectIntensity = 0.0f,
                            _PaintEffectPosition = 0.0f,
                            _PaintEffectDirection = 0.125f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.Highlight, 0.2f, 0.0f),
                                new DlColor(DlThemeColor.Light, 0.5f, 0.25f),
                                new DlColor(DlThemeColor.Light, 0.5f, 0.75f),
                                new DlColor(DlThemeColor.Highlight, 0.2f, 1.0f)
                            }
                        }
                    }
                });
            // PointerMountFace is flat, as in every stock set.
            paintSet.Add(DlThemePaint.PointerMountFace,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.PointerMountFacePrimary,1.0f, 0.0f)
                    }
                });
            // This frame has three effects. Noise comes first, then a flat sweep of the paint's
            // own LcdFramePrimary at 0.85, then a shadow-and-highlight sweep. Both sweeps use
            // direction 0.625.
            paintSet.Add(DlThemePaint.LcdFrame,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.LcdFramePrimary,1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.NoiseTurbulence)
                        {
                            // Noise comes first, with only coverage and intensity assigned. The
                            // other fields of this effect keep the values a new DlPaintEffect
                            // starts with.
                            _PaintEffectCoverage = 0.8f,
                            _PaintEffectIntensity = 12.8f
                        },

                        new DlPaintEffect(DlPaintEffectType.GradientSweep)
                        {
                            _PaintEffectCoverage = 0.0f,
                            _PaintEffectIntensity = 0.0f,
                            _PaintEffectPosition = 0.0f,
                            _PaintEffectDirection = 0.625f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.LcdFramePrimary,0.85f, 0.0f),
                                new DlColor(DlThemeColor.LcdFramePrimary,0.85f, 1.0f)
                            }
                        },
                        new DlPaintEffect(DlPaintEffectType.GradientSweep)
                        {
                            _PaintEffectCoverage = 0.0f,
                            _PaintEffectIntensity = 0.0f,
                            _PaintEffectPosition = 0.0f,
                            _PaintEffectDirection = 0.625f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.Shadow, 0.5f, 0.0f),
                                new DlColor(DlThemeColor.Shadow, 0.35f, 0.25f ),
                                new DlColor(DlThemeColor.Highlight, 0.9f, 0.48f),
                                new DlColor(DlThemeColor.Highlight, 0.85f, 0.58f ),
                                new DlColor(DlThemeColor.Shadow, 0.11f, 0.85f ),
                                new DlColor(DlThemeColor.Shadow, 0.5f, 1.00f)
                            }
                        }
                    }
                });
            // The LCD face uses the same noise and flat-sweep pattern as LcdFrame, with its own
            // LcdFacePrimary role. It closes with the inner shadow from the default LcdFace (0.1,
            // 0.25, 0.1).
            paintSet.Add(DlThemePaint.LcdFace,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.LcdFacePrimary,1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.NoiseTurbulence)
                        {
                            // This is the third noise block in this set with 0.8 and 12.8. The
                            // face, the LCD frame and the LCD face each get their own
                            // DlPaintEffect object.
                            _PaintEffectCoverage = 0.8f,
                            _PaintEffectIntensity = 12.8f
                        },
                        new DlPaintEffect(DlPaintEffectType.GradientSweep)
                        {
                            _PaintEffectCoverage = 0.0f,
                            _PaintEffectIntensity = 0.0f,
                            _PaintEffectPosition = 0.0f,
                            _PaintEffectDirection = 0.625f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.LcdFacePrimary,0.85f, 0.0f),
                                new DlColor(DlThemeColor.LcdFacePrimary,0.85f, 1.0f)
                            }
                        },
                        new DlPaintEffect(DlPaintEffectType.InnerDropShadow)
                        {
                            _PaintEffectCoverage = 0.1f,
                            _PaintEffectIntensity = 0.25f,
                            _PaintEffectPosition = 0.1f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.Shadow, 0.9f, 0.0f)
                            }
                        }
                    }
                });
            // The text, title, subtitle and colour band paints below match the default set
            // exactly.
            paintSet.Add(DlThemePaint.LcdText,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.LcdTextPrimary,1.0f, 0.0f)
                    }
                });

            // Title matches the default set.
            paintSet.Add(DlThemePaint.Title,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.TitlePrimary,1.0f, 0.0f)
                    }
                });

            // Subtitle matches the default set.
            paintSet.Add(DlThemePaint.Subtitle,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.SubtitlePrimary,1.0f, 0.0f)
                    }
                });

            // ColorBand1 uses ColorBand1Primary with no effects.
            paintSet.Add(DlThemePaint.ColorBand1,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.ColorBand1Primary, 1.0f, 0.0f)
                    }
                });
            // ColorBand2 uses ColorBand2Primary with no effects.
            paintSet.Add(DlThemePaint.ColorBand2,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.ColorBand2Primary, 1.0f, 0.0f)
                    }
                });
            // ColorBand3 uses ColorBand3Primary with no effects.
            paintSet.Add(DlThemePaint.ColorBand3,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.ColorBand3Primary, 1.0f, 0.0f)
                    }
                });
            // ColorBand4 uses ColorBand4Primary with no effects.
            paintSet.Add(DlThemePaint.ColorBand4,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.ColorBand4Primary, 1.0f, 0.0f)
                    }
                });
            // ColorBand5 is the last band before the markers.
            paintSet.Add(DlThemePaint.ColorBand5,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.ColorBand5Primary, 1.0f, 0.0f)
                    }
                });

            // These marker paints repeat the values used for the markers in the other two sets.
            paintSet.Add(DlThemePaint.Marker1,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.Marker1Primary, 1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                        {
                            // The marker shadow and outline numbers here match the default set
                            // entry for entry.
                            _PaintEffectCoverage = 0.2f,
                            _PaintEffectIntensity = -0.4f,
                            _PaintEffectPosition = 0.2f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.DarkShadow, 0.9f, 0.0f)
                            }
                        },
                        new DlPaintEffect(DlPaintEffectType.OutlineShapeSolid)
                        {
                            _PaintEffectCoverage = -0.6f,
                            _PaintEffectIntensity = 0.0f,
                            _PaintEffectPosition = 0.0f,
                            _PaintEffectDirection = 0.0f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.Shadow, 0.9f, 0.0f)
                            }
                        }
                    }
                });
            // Marker2 differs from Marker1 only in its Marker2Primary base.
            paintSet.Add(DlThemePaint.Marker2,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.Marker2Primary, 1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                        {
                            // The shadow numbers are the same as Marker1's.
                            _PaintEffectCoverage = 0.2f,
                            _PaintEffectIntensity = -0.4f,
                            _PaintEffectPosition = 0.2f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.DarkShadow, 0.9f, 0.0f)
                            }
                        },
                        new DlPaintEffect(DlPaintEffectType.OutlineShapeSolid)
                        {
                            _PaintEffectCoverage = -0.6f,
                            _PaintEffectIntensity = 0.0f,
                            _PaintEffectPosition = 0.0f,
                            _PaintEffectDirection = 0.0f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.Shadow, 0.9f, 0.0f)
                            }
                        }
                    }
                });
            // Marker3 is the final role added before the WhiteBrushed set is returned.
            paintSet.Add(DlThemePaint.Marker3,
                new DlPaint
                {
                    PaintType = DlPaintType.SolidColor,
                    _PaintColors =
                    {
                        new DlColor(DlThemeColor.Marker3Primary, 1.0f, 0.0f)
                    },
                    _PaintEffects =
                    {
                        new DlPaintEffect(DlPaintEffectType.OuterDropShadow)
                        {
                            // This is the last marker shadow, with the same values as the two
                            // above.
                            _PaintEffectCoverage = 0.2f,
                            _PaintEffectIntensity = -0.4f,
                            _PaintEffectPosition = 0.2f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.DarkShadow, 0.9f, 0.0f)
                            }
                        },
                        new DlPaintEffect(DlPaintEffectType.OutlineShapeSolid)
                        {
                            _PaintEffectCoverage = -0.6f,
                            _PaintEffectIntensity = 0.0f,
                            _PaintEffectPosition = 0.0f,
                            _PaintEffectDirection = 0.0f,
                            _PaintEffectColorList =
                            {
                                new DlColor(DlThemeColor.Shadow, 0.9f, 0.0f)
                            }
                        }
                    }
                });


            // This set holds 32 roles: the default set's roles plus CenterFrame.
            return paintSet;
        }
    }
}
