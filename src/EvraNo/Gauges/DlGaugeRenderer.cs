/*
 * Draws a gauge on a SkiaSharp canvas and turns values into angles on its dial. Change events from
 * the settings and options objects request a repaint, and settings changes also re-run
 * SetGaugeDelegates, which picks a pair of background and foreground render delegates by theme
 * style and gauge type. The paint overrides inset the canvas and call those delegates. Values are
 * held in LiquidValue fields and mapped to angles from the dial start and sweep in the runtime
 * data, or from the large-tick scale once it exists. Tick helpers gather tick, baseline and label
 * paths from caller-supplied path delegates and paint them with theme paints, and the fraction
 * helpers build tick label text.
 */
using System;
using System.Linq;

using SkiaSharp;

using EvraNo.Common;
using EvraNo.Graphics;

using Newtonsoft.Json;

namespace EvraNo.Gauges
{
    public partial class DlGaugeRenderer : EvraNo.Graphics.DlGraphicsRenderer
    {
        /// <summary>
        /// The getter returns whatever the LiquidValue currently reports, and every set requests a
        /// repaint with true.
        /// </summary>
        public double PrimaryValue
        {
            get
            {
                return _PrimaryValue.Value;
            }
            set
            {
                _PrimaryValue.Value = value;
                MarkForRepaint(true);
            }
        }

        /// <summary>
        /// Same pattern as PrimaryValue, backed by its own LiquidValue with a time constraint
        /// instead of a rate constraint.
        /// </summary>
        public double LcdValue
        {
            get
            {
                return _LcdValue.Value;
            }
            set
            {
                _LcdValue.Value = value;
                MarkForRepaint(true);
            }
        }

        //*********************************************************************
        //Notifications when reference objects change
        protected internal DlGaugeSettings _GaugeSettings;
        /// <summary>
        /// The field is assigned before SetGaugeDelegates runs because that method reads it, and
        /// value must not be null since a handler is attached to it at once. Assigning the same
        /// object again adds a second handler, so each later change re-runs SetGaugeDelegates
        /// twice.
        /// </summary>
        public DlGaugeSettings GaugeSettings
        {
            get
            {
                return _GaugeSettings;
            }
            set
            {
                _GaugeSettings = value;
                // A settings change can alter style, type or range, so it re-selects the render
                // delegates and the rate constraint before repainting.
                _GaugeSettings.PropertyChanged += (sender, args) =>
                {
                    SetGaugeDelegates();
                    MarkForRepaint(true);
                };
                SetGaugeDelegates();
                MarkForRepaint(true);
            }
        }

        protected internal DlGaugeOptions _GaugeOptions;

        /// <summary>
        /// Option changes only repaint. SetGaugeDelegates runs once here so the new options object
        /// gets the GaugeType and GaugeStyle of the current settings.
        /// </summary>
        public DlGaugeOptions GaugeOptions
        {
            get
            {
                return _GaugeOptions;
            }
            set
            {
                _GaugeOptions = value;
                _GaugeOptions.PropertyChanged += (sender, args) =>
                {
                    MarkForRepaint(false);
                };
                // Changes to the options collection also repaint, with the same flag as property
                // changes.
                _GaugeOptions.CollectionChanged += (sender, args) =>
                {
                    MarkForRepaint(false);
                };
                SetGaugeDelegates();
                MarkForRepaint(true);
            }
        }

        //*********************************************************************
        //RENDER DELEGATES
        protected internal delegate void RenderGaugeBackgroundDelegateType(DlGraphicsPaintInfo paintInfo);
        protected internal delegate void RenderGaugeForegroundDelegateType(DlGraphicsPaintInfo paintInfo);

        /// <summary>
        /// Set by SetGaugeDelegates and invoked by the paint overrides with the inset paintInfo.
        /// The constructor gives both a value before any painting can happen.
        /// </summary>
        protected internal RenderGaugeBackgroundDelegateType RenderGaugeBackgroundDelegate;
        protected internal RenderGaugeForegroundDelegateType RenderGaugeForegroundDelegate;

        //*********************************************************************
        //DATA MODEL CHANGES
        protected internal DlGaugeRuntimeData _GaugeRuntimeData;

        //*********************************************************************
        //ANIMATED VALUES
        protected internal LiquidValue _PrimaryBlurValue = new LiquidValue(LiquidValue.MotionType.LinearTimeConstraint, 100d, 0d);
        /// <summary>
        /// SetGaugeDelegates overwrites its RateConstraint with 1.5 times the span of the range,
        /// e.g. range -50..150 gives 300.
        /// </summary>
        protected internal LiquidValue _PrimaryValue = new LiquidValue(LiquidValue.MotionType.LinearRateConstraint, 2000d, 0d);
        protected internal LiquidValue _LcdValue = new LiquidValue(LiquidValue.MotionType.LinearTimeConstraint, 250d, 0d);

        //*********************************************************************
        //CONSTRUCTOR
        public DlGaugeRenderer()
        {
            // Field initializers have already created the LiquidValue fields, so SetGaugeDelegates
            // at the end of the constructor can set the rate constraint.
            _GaugeSettings = new DlGaugeSettings();
            // Same rebuild as the handler the GaugeSettings setter attaches, but this one repaints
            // with false.
            _GaugeSettings.PropertyChanged += (sender, args) =>
            {
                SetGaugeDelegates();
                MarkForRepaint(false);
            };
            _GaugeOptions = new DlGaugeOptions();
            _GaugeOptions.PropertyChanged += (sender, args) =>
            {
                MarkForRepaint(false);
            };
            _GaugeOptions.CollectionChanged += (sender, args) =>
            {
                MarkForRepaint(false);
            };

            // Holds the dial start angle, sweep, tick settings and tick layout that the angle and
            // tick methods read. TickHelper_CalculateRadialTicks replaces its tick layout.
            _GaugeRuntimeData = new DlGaugeRuntimeData();

            // The error renderers are assigned first so the delegates are set before
            // SetGaugeDelegates chooses the pair for the current settings.
            RenderGaugeBackgroundDelegate = new RenderGaugeBackgroundDelegateType(RenderGaugeBackgroundNotImplemented);
            RenderGaugeForegroundDelegate = new RenderGaugeForegroundDelegateType(RenderGaugeForegroundNotImplemented);

            SetGaugeDelegates();
        }

        protected internal void SetGaugeDelegates()
        {
            // Keeps the options' GaugeType and GaugeStyle equal to the settings' values.
            if ((_GaugeOptions != null) && (_GaugeSettings != null))
            {
                _GaugeOptions.GaugeType = _GaugeSettings.GaugeType;
                _GaugeOptions.GaugeStyle = GaugeSettings.GetGaugeStyle();
                // Math.Abs keeps the constraint positive for reversed ranges: 100..0 also gives
                // 150.
                _PrimaryValue.RateConstraint = 1.5 * Math.Abs(_GaugeSettings.RangeMaximum - _GaugeSettings.RangeMinimum);
            }

            // Selects by style first, then by type. In each style only Dial has renderers, and any
            // other type draws the error text. Styles other than the two named fall back to the
            // Basic dial renderers.
            switch (_GaugeSettings.GetGaugeStyle())
            {
                case Graphics.DlThemeStyle.SensorTap_SimpleFlat:
                    switch (_GaugeSettings.GaugeType)
                    {
                        case DlGaugeType.Dial:
                            RenderGaugeBackgroundDelegate = new RenderGaugeBackgroundDelegateType(RenderGaugeBackground_SensorTap_SimpleFlat_Dial);
                            RenderGaugeForegroundDelegate = new RenderGaugeForegroundDelegateType(RenderGaugeForeground_SensorTap_SimpleFlat_Dial);
                            break;
                        default:
                            RenderGaugeBackgroundDelegate = new RenderGaugeBackgroundDelegateType(RenderGaugeBackgroundNotImplemented);
                            RenderGaugeForegroundDelegate = new RenderGaugeForegroundDelegateType(RenderGaugeForegroundNotImplemented);
                            break;
                    }
                    break;
                case Graphics.DlThemeStyle.WhiteBrushed:
                    switch (_GaugeSettings.GaugeType)
                    {
                        case DlGaugeType.Dial:
                            RenderGaugeBackgroundDelegate = new RenderGaugeBackgroundDelegateType(RenderGaugeBackground_WhiteBrushed_Dial);
                            RenderGaugeForegroundDelegate = new RenderGaugeForegroundDelegateType(RenderGaugeForeground_WhiteBrushed_Dial);
                            break;
                        default:
                            RenderGaugeBackgroundDelegate = new RenderGaugeBackgroundDelegateType(RenderGaugeBackgroundNotImplemented);
                            RenderGaugeForegroundDelegate = new RenderGaugeForegroundDelegateType(RenderGaugeForegroundNotImplemented);
                            break;
                    }
                    break;
                default:
                    switch (_GaugeSettings.GaugeType)
                    {
                        case DlGaugeType.Dial:
                            RenderGaugeBackgroundDelegate = new RenderGaugeBackgroundDelegateType(RenderGaugeBackground_Basic_Dial);
                            RenderGaugeForegroundDelegate = new RenderGaugeForegroundDelegateType(RenderGaugeForeground_Basic_Dial);
                            break;
                        default:
                            RenderGaugeBackgroundDelegate = new RenderGaugeBackgroundDelegateType(RenderGaugeBackgroundNotImplemented);
                            RenderGaugeForegroundDelegate = new RenderGaugeForegroundDelegateType(RenderGaugeForegroundNotImplemented);
                            break;
                    }
                    break;
            }
        }

        //*********************************************************************


        protected override void OnPaintCanvasForeground(DlGraphicsPaintInfo paintInfo)
        {
            // The size is saved because the inset below changes paintInfo itself. For example, 200
            // by 200 with a modifier of 10 is drawn as 180 by 180 starting at (10,10). The cast
            // truncates, so a modifier of 2.5 removes 5.
            int TmpWidth = paintInfo.Width;
            int TmpHeight = paintInfo.Height;
            //******************

            paintInfo.Canvas.Save();

            paintInfo.Canvas.Translate(GaugeViewSizeModifier, GaugeViewSizeModifier);
            paintInfo.Width -= (int)(GaugeViewSizeModifier * 2);
            paintInfo.Height -= (int)(GaugeViewSizeModifier * 2);

            // paintInfo now describes the inset area, so the delegate draws from (0,0) to the
            // reduced width and height.
            RenderGaugeForegroundDelegate(paintInfo);

            // Width and height are put back before Restore, so the inset applies only to the
            // delegate call.
            paintInfo.Width = TmpWidth;
            paintInfo.Height = TmpHeight;

            // Restore undoes the translate so later drawing on this canvas is not offset.
            paintInfo.Canvas.Restore();

            //******************
        }

        /// <summary>
        /// Unlike the foreground pass, this clears the whole canvas to transparent first, so
        /// background delegates start on an empty surface. The foreground pass draws over whatever
        /// is already there.
        /// </summary>
        protected override void OnPaintCanvasBackground(DlGraphicsPaintInfo paintInfo)
        {
            int TmpWidth = paintInfo.Width;
            int TmpHeight = paintInfo.Height;
            //******************

            paintInfo.Canvas.Clear(SKColors.Transparent);

            paintInfo.Canvas.Save();

            paintInfo.Canvas.Translate(GaugeViewSizeModifier, GaugeViewSizeModifier);
            paintInfo.Width -= (int)(GaugeViewSizeModifier * 2);
            paintInfo.Height -= (int)(GaugeViewSizeModifier * 2);

            RenderGaugeBackgroundDelegate(paintInfo);

            paintInfo.Width = TmpWidth;
            paintInfo.Height = TmpHeight;

            paintInfo.Canvas.Restore();


            //******************
        }

        protected internal void RenderGaugeBackgroundNotImplemented(DlGraphicsPaintInfo paintInfo)
        {
            SKPath fullBackPath = new SKPath();
            // Called through the paint overrides, the rectangle covers only the inset area, since
            // paintInfo has already been reduced.
            fullBackPath.AddRect(new SKRect(0, 0, paintInfo.Width, paintInfo.Height), SKPathDirection.Clockwise);
            DlGraphicsHelper.FillPathWithErrorMessage(paintInfo, fullBackPath, "RenderGaugeBackground() not implemented!");
        }

        protected internal void RenderGaugeForegroundNotImplemented(DlGraphicsPaintInfo paintInfo)
        {
            SKPath fullBackPath = new SKPath();
            fullBackPath.AddRect(new SKRect(0, 0, paintInfo.Width, paintInfo.Height), SKPathDirection.Clockwise);
            DlGraphicsHelper.FillPathWithErrorMessage(paintInfo, fullBackPath, "RenderGaugeForeground() not implemented!");
        }

        protected internal float DlPointerGetRadialAngleDegreesForValue(double Value)
        {
            float retDegrees = 0;
            double TmpValue = Value;

            // The value is clamped into the range, turned into a 0..1 fraction and spread over the
            // sweep. Example: range 0..100, start 135, sweep 270, value 50 gives 0.5 * 270 + 135 =
            // 270. If both bounds are equal, valueRange is 0 and the result is NaN. Once the large
            // ticks are laid out, the clamped value is placed on their scale instead, as the tick
            // marks, bands and markers are: range 0..240 is labelled 0..250, so 240 lies at 394.2.
            if (_GaugeSettings.RangeMinimum <= _GaugeSettings.RangeMaximum)
            {
                //normal case
                //make sure it is in range
                if (TmpValue < _GaugeSettings.RangeMinimum)
                {
                    TmpValue = _GaugeSettings.RangeMinimum;
                }
                else if (TmpValue > _GaugeSettings.RangeMaximum)
                {
                    TmpValue = _GaugeSettings.RangeMaximum;
                }
                else
                {
                    //we are good
                }

                //get the range
                double valueRange = (_GaugeSettings.RangeMaximum - _GaugeSettings.RangeMinimum);

                retDegrees = (float)((TmpValue - _GaugeSettings.RangeMinimum)/valueRange);
                retDegrees = (retDegrees * _GaugeRuntimeData.DialSweepDegrees) + _GaugeRuntimeData.DialStartAngleDegrees;
            }
            else
            {
                //the reversed range case
                //make sure it is in range
                if (TmpValue > _GaugeSettings.RangeMinimum)
                {
                    // With a reversed range such as 100..0, values above 100 clamp to 100 and
                    // values below 0 clamp to 0. The fraction counts down from RangeMinimum, so 25
                    // gives 0.75 of the sweep.
                    TmpValue = _GaugeSettings.RangeMinimum;
                }
                else if(TmpValue < _GaugeSettings.RangeMaximum)
                {
                    TmpValue = _GaugeSettings.RangeMaximum;
                }
                else
                {
                    //we are good
                }

                //get the range
                double valueRange = (_GaugeSettings.RangeMinimum - _GaugeSettings.RangeMaximum);

                // RangeMinimum sits at the start angle, as it does for the ticks, bands and markers.
                retDegrees = (float)((_GaugeSettings.RangeMinimum - TmpValue)/valueRange);
                retDegrees = (retDegrees * _GaugeRuntimeData.DialSweepDegrees) + _GaugeRuntimeData.DialStartAngleDegrees;
            }

            // The clamped value is divided by RangeMultiplier before the lookup. With a multiplier
            // of 1000, a value of 5000 is placed at 5 on the large-tick scale, and the linear
            // result above is discarded.
            if (_GaugeRuntimeData.tickMarkData.LargeTickNumberData != null)
                retDegrees = GetAngleForValueFromLargeTickData(TmpValue / _GaugeSettings.RangeMultiplier, _GaugeRuntimeData.DialStartAngleDegrees, _GaugeRuntimeData.DialSweepDegrees, _GaugeRuntimeData.tickMarkData);

            return retDegrees;
        }

        //*********************************************************************
        //Utility Functions

        protected internal int GetDecimalPlaces(double n)
        {
            // Counts the digits after the point by shifting the fractional part left one digit at
            // a time. For 2.25 this leaves 0.25, then 0.5, then 0, giving 2. Whole numbers and
            // zero give 0, and so does NaN because the loop test fails. The count follows the
            // binary value, which can differ from the digits of its decimal text.
            n = Math.Abs(n); //make positive
            n -= (int)n;     //remove whole part
            int decimalPlaces = 0;
            while (n > 0)
            {
                decimalPlaces++;
                n *= 10;
                n -= (int)n;
            }
            return decimalPlaces;
        }
        /// <summary>
        /// Splits the value into sign, whole part and a fraction found by a mediant (Stern-Brocot)
        /// search between 0/1 and 1/1. For example, 0.75 with accuracy 0.0001 gives 3/4, and -1.75
        /// gives sign -1, integer 1 and 3/4.
        /// </summary>
        protected internal Fraction RealToFraction(double value, double accuracy)
        {
            if (accuracy <= 0.0 || accuracy >= 1.0)
            {
                throw new ArgumentOutOfRangeException("accuracy", "Must be > 0 and < 1.");
            }
            int sign = Math.Sign(value); //keep the sign, it is carried separately into the resulting fraction (e.g. value = -0.75)
            if(sign == -1)
            {
                value = Math.Abs(value);
            }

            int integer = 0;
            // The cast truncates toward zero, which equals the floor here because value is no
            // longer negative. What is left in value lies in [0,1).
            integer = (int)value;
            value -= Convert.ToDouble(integer);

            // The tolerance is relative to the fraction: 0.75 with accuracy 0.0001 allows 0.000075
            // either way. A zero input has sign 0 and uses accuracy itself.
            double gap = sign == 0 ? accuracy : value * accuracy;
            // For inputs in int range, whole is 0 here because value already lies in [0,1). The
            // final numerator is therefore mid_n.
            int whole = (int)Math.Floor(value);
            value -= whole;

            // A fractional part within accuracy of zero returns the whole part alone, with a
            // numerator of 0 over 1.
            if (value >= -accuracy && value <= accuracy)
            {
                return new Fraction(sign, integer, whole, 1);
            }
            else if (value < gap)
            {
                return new Fraction(sign, integer, whole, 1);
            }
            else if (1 - gap < value)
            {
                // Within the gap below the next whole number, so the value rounds up to it.
                return new Fraction(sign, integer + 1, whole, 1);
            }

            // lower and upper bracket the fraction. Each pass tests their mediant against
            // value±gap and moves one bound toward it. For 0.75, mediant 1/2 is below the window,
            // so Seek moves lower to 2/3, and the next mediant 3/4 is accepted.
            int lower_n = 0,
                          lower_d = 1;
            int upper_n = 1,
                          upper_d = 1;

            int mid_n,
                          mid_d;
            while (true)
            {
                mid_n = lower_n + upper_n;
                mid_d = lower_d + upper_d;

                // The mediant is above the window, so upper steps toward lower as long as the
                // mediant it would form with lower stays above.
                if (mid_d * (value + gap) < mid_n)
                {
                    Seek(ref upper_n, ref upper_d, lower_n, lower_d,
                        (un, ud) => (lower_d + ud) * (value + gap) < lower_n + un);
                }
                else if (mid_n < (value - gap) * mid_d)
                {
                    // The mediant is below the window, so lower steps toward upper as long as the
                    // mediant it would form with upper stays below.
                    Seek(ref lower_n, ref lower_d, upper_n, upper_d,
                        (ln, ld) => ln + upper_n < (value - gap) * (ld + upper_d));
                }
                else
                {
                    // The mediant lies within value±gap, so it is the result.
                    break;
                }
            }

            return new Fraction(sign, integer, whole * mid_d + mid_n, mid_d);
        }

        /// <summary>
        /// Moves (a,b) by (ainc,binc) once. While f still holds, it doubles the step count, then
        /// halves it back, stepping back whenever f is false at the earlier point. The result is
        /// the first step count at which f is false. In the 0.75 case it tries 1/2 (f true), jumps
        /// to 3/4 (f false) and settles on 2/3, using only a logarithmic number of f checks.
        /// </summary>
        protected internal void Seek(ref int a, ref int b, int ainc, int binc, Func<int, int, bool> f)
        {
            a += ainc;
            b += binc;
            if (f(a, b))
            {
                var inc = 1;
                do
                {
                    inc *= 2;
                    a += ainc * inc;
                    b += binc * inc;
                } while (f(a, b));

                do
                {
                    inc /= 2;
                    var na = ainc * inc;
                    var nb = binc * inc;
                    if (!f(a - na, b - nb))
                    {
                        a -= na;
                        b -= nb;
                    }
                } while (inc > 1);
            }
        }

        /// <summary>
        /// The fraction styles round with accuracy 0.0001 and ignore DigitsNeeded. Decimal uses
        /// fixed-point format, e.g. 2.5 with 2 digits gives 2.50 with the current culture's
        /// separator. typeface reaches only the fraction formatters. The default branch covers
        /// every other type, so the starting text is never returned.
        /// </summary>
        protected internal string GetTickLabelString(double LabelNumberValue, DlTickLabelType TickLabelType, int DigitsNeeded,SKTypeface typeface)
        {
            string labelString = "not implemented";

            switch (TickLabelType)
            {
                case DlTickLabelType.ProperFraction:
                    labelString = RealToFraction(LabelNumberValue, 0.0001).FormatAsProperFraction(typeface);
                    break;
                case DlTickLabelType.ImproperFraction:
                    labelString = RealToFraction(LabelNumberValue, 0.0001).FormatAsImproperFraction(typeface);
                    break;
                case DlTickLabelType.Decimal:
                default:
                    labelString = LabelNumberValue.ToString("F" + DigitsNeeded.ToString());
                    break;
            }

            return labelString;
        }

        /// <summary>
        /// Clamps Value to the span between NiceMin and NiceMax, in either order, and interpolates
        /// linearly with NiceMin at StartAngleDegrees and NiceMax at the end of the sweep. When
        /// NiceMin equals NiceMax, a value on it divides 0 by 0.
        /// </summary>
        protected internal float GetAngleForValueFromLargeTickData(double Value, float StartAngleDegrees, float SweepDegrees, DlTickMarkRuntimeData tickMarkData)
        {
            float TmpAngle = 0.0f;

            //find angle
            if (tickMarkData.LargeTickNumberData.NiceMin > tickMarkData.LargeTickNumberData.NiceMax)
            {
                if (Value > tickMarkData.LargeTickNumberData.NiceMin)
                {
                    TmpAngle = StartAngleDegrees;
                }
                else if (Value < tickMarkData.LargeTickNumberData.NiceMax)
                {
                    TmpAngle = StartAngleDegrees + SweepDegrees;
                }
                else
                {
                    TmpAngle = StartAngleDegrees + SweepDegrees;
                    // For NiceMin 100, NiceMax 0, start 135, sweep 270 and value 25: (25 - 0) /
                    // (100 - 0) = 0.25, and 405 - 67.5 = 337.5.
                    TmpAngle -= SweepDegrees * (float)((Value - tickMarkData.LargeTickNumberData.NiceMax) / (tickMarkData.LargeTickNumberData.NiceMin - tickMarkData.LargeTickNumberData.NiceMax));
                }
            }
            else
            {
                if (Value < tickMarkData.LargeTickNumberData.NiceMin)
                {
                    TmpAngle = StartAngleDegrees;
                }
                else if (Value > tickMarkData.LargeTickNumberData.NiceMax)
                {
                    TmpAngle = StartAngleDegrees + SweepDegrees;
                }
                else
                {
                    TmpAngle = StartAngleDegrees + SweepDegrees;
                    // Same formula as the reversed branch, since it interpolates from NiceMin to
                    // NiceMax in either order. For 0..100 and value 25: (25 - 100) / (0 - 100) =
                    // 0.75, and 405 - 202.5 = 202.5.
                    TmpAngle -= SweepDegrees * (float)((Value - tickMarkData.LargeTickNumberData.NiceMax) / (tickMarkData.LargeTickNumberData.NiceMin - tickMarkData.LargeTickNumberData.NiceMax));
                }
            }

            return TmpAngle;
        }

        //*********************************************************************
        //Ticks

        protected internal void TickHelper_RenderTicks_Large(DlGraphicsPaintInfo paintInfo, TickHelper_GetSingleTickPathDelegateType LargeTick_GetSingleTickPath, TickHelper_GetTickBaselinePathDelegateType LargeTick_GetTickBaselinePath, TickHelper_GetTickLabelPathDelegateType LargeTick_GetTickLabelPath)
        {
            // When large ticks are off, the baseline and labels are skipped too.
            if (_GaugeRuntimeData.TickSettings.bDrawLargeTicks == false)
                return;

            //draw ticks
            SKPath TickPath = new SKPath();
            // Every tick shape comes from the caller's delegate and is appended to one path, so
            // all ticks and the baseline are painted in one call with the TicksLarge paint.
            for (int i=0; i < _GaugeRuntimeData.tickMarkData.LargeTickDataSet.TickList.Count; i++)
            {
                TickPath.AddPath(LargeTick_GetSingleTickPath(paintInfo, _GaugeRuntimeData.tickMarkData.LargeTickDataSet.TickList[i]), SKPathAddMode.Append);
            }

            //draw baseline
            if (_GaugeRuntimeData.TickSettings.bDrawLargeTickBaseline)
            {
                DlTickMarkBaselineData baselineData = new DlTickMarkBaselineData();
                //these data items are not used for the large tick baseline right now...

                TickPath.AddPath(LargeTick_GetTickBaselinePath(paintInfo, baselineData), SKPathAddMode.Append);
            }

            //paint 
            _GaugeSettings.GetGaugePaint(Graphics.DlThemePaint.TicksLarge).RenderPaint(paintInfo, TickPath);

            //draw labels
            if (_GaugeRuntimeData.TickSettings.bDrawLargeTickLabels)
            {
                // Labels go into a fresh path with their own paint and are painted after the
                // ticks, so they sit on top of them.
                TickPath = new SKPath();
                for (int i = 0; i < _GaugeRuntimeData.tickMarkData.LargeTickDataSet.LabelList.Count; i++)
                {
                    TickPath.AddPath(LargeTick_GetTickLabelPath(paintInfo, _GaugeRuntimeData.tickMarkData.LargeTickDataSet.LabelList[i]), SKPathAddMode.Append);
                }

                //paint 
                _GaugeSettings.GetGaugePaint(Graphics.DlThemePaint.TickLabelsLarge).RenderPaint(paintInfo, TickPath);
            }
        }

        /// <summary>
        /// Each medium data set is drawn separately, so each gets its own baseline and its own
        /// label pass.
        /// </summary>
        protected internal void TickHelper_RenderTicks_Medium(DlGraphicsPaintInfo paintInfo, TickHelper_GetSingleTickPathDelegateType MediumTick_GetSingleTickPath, TickHelper_GetTickBaselinePathDelegateType MediumTick_GetTickBaselinePath, TickHelper_GetTickLabelPathDelegateType MediumTick_GetTickLabelPath)
        {
            //Draw each datastet
            for (int setIndex = 0; setIndex < _GaugeRuntimeData.tickMarkData.MediumTickDataSet.Count; setIndex++)
            {
                TickHelper_RenderTicks_MediumDataSet(paintInfo
                    , _GaugeRuntimeData.tickMarkData.MediumTickDataSet[setIndex]
                    , MediumTick_GetSingleTickPath
                    , MediumTick_GetTickBaselinePath
                    , MediumTick_GetTickLabelPath);
            }
        }

        protected internal void TickHelper_RenderTicks_MediumDataSet(DlGraphicsPaintInfo paintInfo, DlTickMarkDataSet MediumTickDataSet, TickHelper_GetSingleTickPathDelegateType MediumTick_GetSingleTickPath, TickHelper_GetTickBaselinePathDelegateType MediumTick_GetTickBaselinePath, TickHelper_GetTickLabelPathDelegateType MediumTick_GetTickLabelPath)
        {
            //draw ticks
            SKPath TickPath = new SKPath();
            // A set with fewer than 3 entries returns before anything is added, so its baseline
            // and labels are not drawn either.
            if (MediumTickDataSet.TickList.Count < 3) //cant do any you need a min of 3
                return;

            // The first and last entries are left out: a set of 5 draws entries 1, 2 and 3.
            for (int i = 1; i < MediumTickDataSet.TickList.Count - 1; i++)
            {
                TickPath.AddPath(MediumTick_GetSingleTickPath(paintInfo, MediumTickDataSet.TickList[i]), SKPathAddMode.Append);
            }

            //draw baseline
            if (_GaugeRuntimeData.TickSettings.bDrawMediumTickBaseline)
            {
                DlTickMarkBaselineData baselineData = new DlTickMarkBaselineData();
                // The baseline delegate receives this data set, unlike the large-tick baseline,
                // which gets empty data.
                baselineData.tickMarkDataSet = MediumTickDataSet;

                TickPath.AddPath(MediumTick_GetTickBaselinePath(paintInfo,baselineData), SKPathAddMode.Append);
            }

            //paint 
            _GaugeSettings.GetGaugePaint(Graphics.DlThemePaint.TicksMedium).RenderPaint(paintInfo, TickPath);


            //draw labels
            if (_GaugeRuntimeData.TickSettings.bDrawMediumTickLabels)
            {
                TickPath = new SKPath();
                // Labels are not trimmed like the ticks, so every label in the set is drawn.
                for (int i = 0; i < MediumTickDataSet.LabelList.Count; i++)
                {
                    TickPath.AddPath(MediumTick_GetTickLabelPath(paintInfo, MediumTickDataSet.LabelList[i]), SKPathAddMode.Append);
                }

                //paint 
                _GaugeSettings.GetGaugePaint(Graphics.DlThemePaint.TickLabelsMedium).RenderPaint(paintInfo, TickPath);
            }
        }

        /// <summary>
        /// Same structure as the medium ticks: each small data set is drawn on its own by the
        /// method below.
        /// </summary>
        protected internal void TickHelper_RenderTicks_Small(DlGraphicsPaintInfo paintInfo, TickHelper_GetSingleTickPathDelegateType SmallTick_GetSingleTickPath, TickHelper_GetTickBaselinePathDelegateType SmallTick_GetTickBaselinePath, TickHelper_GetTickLabelPathDelegateType SmallTick_GetTickLabelPath)
        {
            //Draw each datastet
            for (int setIndex = 0; setIndex < _GaugeRuntimeData.tickMarkData.SmallTickDataSet.Count; setIndex++)
            {
                TickHelper_RenderTicks_SmallDataSet(paintInfo
                    , _GaugeRuntimeData.tickMarkData.SmallTickDataSet[setIndex]
                    , SmallTick_GetSingleTickPath
                    , SmallTick_GetTickBaselinePath
                    , SmallTick_GetTickLabelPath);
            }
        }

        protected internal void TickHelper_RenderTicks_SmallDataSet(DlGraphicsPaintInfo paintInfo,DlTickMarkDataSet SmallTickDataSet, TickHelper_GetSingleTickPathDelegateType SmallTick_GetSingleTickPath, TickHelper_GetTickBaselinePathDelegateType SmallTick_GetTickBaselinePath, TickHelper_GetTickLabelPathDelegateType SmallTick_GetTickLabelPath)
        {
            //draw ticks
            SKPath TickPath = new SKPath();
            // As for medium sets, fewer than 3 entries draws nothing, baseline and labels
            // included.
            if (SmallTickDataSet.TickList.Count < 3) //cant do any you need a min of 3
                return;

            // Only interior entries are drawn, from index 1 to Count - 2.
            for (int i = 1; i < SmallTickDataSet.TickList.Count - 1; i++)
            {
                TickPath.AddPath(SmallTick_GetSingleTickPath(paintInfo, SmallTickDataSet.TickList[i]), SKPathAddMode.Append);
            }

            //draw baseline
            if (_GaugeRuntimeData.TickSettings.bDrawSmallTickBaseline)
            {
                DlTickMarkBaselineData baselineData = new DlTickMarkBaselineData();
                // The baseline path is built from this set and appended to the tick path, so it
                // shares the TicksSmall paint.
                baselineData.tickMarkDataSet = SmallTickDataSet;

                TickPath.AddPath(SmallTick_GetTickBaselinePath(paintInfo, baselineData), SKPathAddMode.Append);
            }

            //paint 
            _GaugeSettings.GetGaugePaint(Graphics.DlThemePaint.TicksSmall).RenderPaint(paintInfo, TickPath);

            //draw labels
            if (_GaugeRuntimeData.TickSettings.bDrawSmallTickLabels)
            {
                TickPath = new SKPath();
                // Every label in the set is drawn, including those at the ends that the tick loop
                // skips.
                for (int i = 0; i < SmallTickDataSet.LabelList.Count; i++)
                {
                    TickPath.AddPath(SmallTick_GetTickLabelPath(paintInfo, SmallTickDataSet.LabelList[i]), SKPathAddMode.Append);
                }

                //paint 
                _GaugeSettings.GetGaugePaint(Graphics.DlThemePaint.TickLabelsSmall).RenderPaint(paintInfo, TickPath);
            }
        }


        //*********************************************************************
        //Tick Calculations

        protected internal void TickHelper_CalculateRadialTicks()
        {
            //create new runtime model
            _GaugeRuntimeData.tickMarkData = new DlTickMarkRuntimeData();
            //process data
            TickHelper_CalculateRadialTicks_Large();
        }
    }
}
