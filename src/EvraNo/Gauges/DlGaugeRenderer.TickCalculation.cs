/*
 * Computes the geometry and label text for a radial gauge's three tiers of tick marks and stores
 * them in the shared runtime data for later drawing. The large-tick pass derives evenly spaced
 * nice numbers across the scaled gauge range and places one tick per value along the dial sweep.
 * It then calls the medium pass once for each pair of neighbouring large labels, and the medium
 * pass calls the small pass for each pair of neighbouring medium labels. Each tier caches its
 * nice-number data in _GaugeRuntimeData.tickMarkData, and the medium and small tiers keep a
 * running TickValueOffset across the intervals they are called for. Every tick is first laid out
 * on a horizontal line to the right of the dial center and then rotated to its angle.
 */
using EvraNo.Graphics;
using Newtonsoft.Json;
using SkiaSharp;
using System;

namespace EvraNo.Gauges
{
    public partial class DlGaugeRenderer: DlGraphicsRenderer

    {
        //////////////////////////////////////////////////// CALCULATE RADIAL TICKS

        protected internal void TickHelper_CalculateRadialTicks_Large()
        {
            // Builds the large ticks and labels for the whole dial, then appends one medium set to
            // MediumTickDataSet for each gap between adjacent large labels. Returns without
            // touching any list when large ticks are off or the nice-number data is invalid.
            if (!_GaugeRuntimeData.TickSettings.bDrawLargeTicks)
                return;

            // Every tick and label point below is built relative to this center and then rotated
            // around it.
            SKPoint DialCenter = _GaugeRuntimeData.DialCenterPoint;
            // The nice-number data is computed only while it is null and is kept afterwards. Later
            // calls reuse it unchanged, and setting it back to null forces a recalculation. Invalid
            // data is not kept, so the next call calculates again.
            if (_GaugeRuntimeData.tickMarkData.LargeTickNumberData == null)
            {
                // Allocated before Calculate is called because the out arguments write straight
                // into its fields.
                _GaugeRuntimeData.tickMarkData.LargeTickNumberData = new();

                int desiredTickCount = 10;
                //  METER SIZE BASED INCREASE IN TICK COUNT
                desiredTickCount = (int)(_GaugeRuntimeData.DialSweepDegrees / GaugeOptions.GetOptionValueFloat(DlGaugeOption.LargeTick_DegreesPerTick));
                // The tick count follows the dial size: a 270 degree sweep with 30 degrees per
                // tick asks for 9 ticks. A result under 2, for example from a 40 degree sweep, is
                // raised to 2 so the range still has two ends.
                if (desiredTickCount < 2) desiredTickCount = 2;

                //  MAIN TICK DATA - REMAINS FIXED THROUGHOUT ANIMATIONS
                DlNiceTickNumbers.Calculate(_GaugeSettings.RangeMinimum / _GaugeSettings.RangeMultiplier,
                    _GaugeSettings.RangeMaximum / _GaugeSettings.RangeMultiplier, desiredTickCount,
                    out _GaugeRuntimeData.tickMarkData.LargeTickNumberData.Spacing,
                    out _GaugeRuntimeData.tickMarkData.LargeTickNumberData.NiceMin,
                    out _GaugeRuntimeData.tickMarkData.LargeTickNumberData.NiceMax,
                    out _GaugeRuntimeData.tickMarkData.LargeTickNumberData.DigitsNeeded);
                // Calculate received RangeMinimum and RangeMaximum divided by RangeMultiplier, so
                // a 0 to 5000 range with a multiplier of 1000 yields nice numbers and labels over
                // 0 to 5.
                if (!_GaugeRuntimeData.tickMarkData.LargeTickNumberData.IsNiceNumberDataValid())
                {
                    // Returning here happens before the lists are cleared, so any large ticks from
                    // an earlier call stay in place.
                    _GaugeRuntimeData.tickMarkData.LargeTickNumberData = null;
                    return;     // INVALID TICK DATA
                }
            }

            // Cleared on each call so a recalculation replaces the large ticks instead of
            // extending them. TickList.Count below also serves as the zero-based index of the tick
            // being built.
            _GaugeRuntimeData.tickMarkData.LargeTickDataSet.TickList.Clear();
            _GaugeRuntimeData.tickMarkData.LargeTickDataSet.LabelList.Clear();

            // Example: NiceMin 0, NiceMax 5 and Spacing 1 keep the loop running while current is
            // at most 5.5, giving six ticks at 0 through 5.
            double current;     // value of each tick 
            // The loop walks from NiceMin towards NiceMax in either direction. When NiceMin is
            // above NiceMax the test flips to >=, and a descending range then needs a negative
            // Spacing for the loop to end. The end is tested half a step past NiceMax, so rounding
            // in the running sum does not drop the last tick.
            for (current = _GaugeRuntimeData.tickMarkData.LargeTickNumberData.NiceMin;
                (_GaugeRuntimeData.tickMarkData.LargeTickNumberData.NiceMin > _GaugeRuntimeData.tickMarkData.LargeTickNumberData.NiceMax) ? current >= _GaugeRuntimeData.tickMarkData.LargeTickNumberData.NiceMax + _GaugeRuntimeData.tickMarkData.LargeTickNumberData.Spacing / 2 : current <= _GaugeRuntimeData.tickMarkData.LargeTickNumberData.NiceMax + _GaugeRuntimeData.tickMarkData.LargeTickNumberData.Spacing / 2;
                current += _GaugeRuntimeData.tickMarkData.LargeTickNumberData.Spacing)
            {
                // The value is mapped linearly onto the sweep. With start 135, sweep 270, NiceMin
                // 0, NiceMax 5 and current 2, the angle is 135 + 2/5 × 270 = 243 degrees, and the
                // tick at NiceMax lands on start + sweep.
                double angle_degrees =
                    _GaugeRuntimeData.DialStartAngleDegrees +
                    ((current - _GaugeRuntimeData.tickMarkData.LargeTickNumberData.NiceMin) /
                     (_GaugeRuntimeData.tickMarkData.LargeTickNumberData.NiceMax - _GaugeRuntimeData.tickMarkData.LargeTickNumberData.NiceMin) * _GaugeRuntimeData.DialSweepDegrees);
                // The expression reduces algebraically to current, so tick_value equals the
                // running value apart from floating-point rounding; for current 2 above it is 2.
                double tick_value =
                    _GaugeRuntimeData.tickMarkData.LargeTickNumberData.NiceMin +
                    ((current - _GaugeRuntimeData.tickMarkData.LargeTickNumberData.NiceMin) /
                     (_GaugeRuntimeData.tickMarkData.LargeTickNumberData.NiceMax - _GaugeRuntimeData.tickMarkData.LargeTickNumberData.NiceMin) *
                     (_GaugeRuntimeData.tickMarkData.LargeTickNumberData.NiceMax - _GaugeRuntimeData.tickMarkData.LargeTickNumberData.NiceMin));

                // All four points start at the origin. A position value not matched by the
                // switches below leaves the affected points there before rotation.
                SKPoint TickLineStart = new(0, 0);
                SKPoint TickLineEnd = new(0, 0);
                SKPoint TickLabelStart = new(0, 0);
                SKPoint TickLabelEnd = new(0, 0);

                // Alternation reads TickList.Count before this tick's Add, which is its zero-based
                // index. With AlternatingFirstSide, ticks 0, 1 and 2 go to FirstSide, SecondSide
                // and FirstSide, and AlternatingSecondSide gives the reverse.
                DlTickMarkPosition labelPosition = _GaugeRuntimeData.TickSettings.LargeTickPosition;
                // Figure it out for whether the labels go on first or second view for dual side placement
                if (labelPosition == DlTickMarkPosition.AlternatingFirstSide)
                {
                    if (_GaugeRuntimeData.tickMarkData.LargeTickDataSet.TickList.Count % 2 == 0)
                        labelPosition = DlTickMarkPosition.FirstSide;
                    else
                        labelPosition = DlTickMarkPosition.SecondSide;
                }
                else if (labelPosition == DlTickMarkPosition.AlternatingSecondSide)
                {
                    if (_GaugeRuntimeData.tickMarkData.LargeTickDataSet.TickList.Count % 2 == 1)
                        labelPosition = DlTickMarkPosition.FirstSide;
                    else
                        labelPosition = DlTickMarkPosition.SecondSide;
                }

                // Points lie on the horizontal ray from DialCenter at angle zero. FirstSide runs
                // from LargeTickRadius inward by LargeTickLength, SecondSide runs outward by the
                // same length, and BothSides spans both, so its line is twice LargeTickLength
                // long. With center x 100, radius 80 and length 10, FirstSide runs from x 180 to
                // 170.
                switch (labelPosition)
                {
                    case DlTickMarkPosition.FirstSide:
                        TickLineStart.X = DialCenter.X + _GaugeRuntimeData.TickSettings.LargeTickRadius;
                        TickLineStart.Y = DialCenter.Y;
                        TickLineEnd.X = DialCenter.X + _GaugeRuntimeData.TickSettings.LargeTickRadius - (_GaugeRuntimeData.TickSettings.LargeTickLength);
                        TickLineEnd.Y = DialCenter.Y;
                        break;
                    case DlTickMarkPosition.SecondSide:
                        TickLineStart.X = DialCenter.X + _GaugeRuntimeData.TickSettings.LargeTickRadius;
                        TickLineStart.Y = DialCenter.Y;
                        TickLineEnd.X = DialCenter.X + _GaugeRuntimeData.TickSettings.LargeTickRadius + (_GaugeRuntimeData.TickSettings.LargeTickLength);
                        TickLineEnd.Y = DialCenter.Y;
                        break;
                    case DlTickMarkPosition.BothSides:
                        TickLineStart.X = DialCenter.X + _GaugeRuntimeData.TickSettings.LargeTickRadius - (_GaugeRuntimeData.TickSettings.LargeTickLength);
                        TickLineStart.Y = DialCenter.Y;
                        TickLineEnd.X = DialCenter.X + _GaugeRuntimeData.TickSettings.LargeTickRadius + (_GaugeRuntimeData.TickSettings.LargeTickLength);
                        TickLineEnd.Y = DialCenter.Y;
                        break;
                }

                // The label side is resolved separately from the tick side, with the same
                // alternation by tick index, so labels and ticks can sit on different sides.
                labelPosition = _GaugeRuntimeData.TickSettings.LargeTickLabelPosition;
                // Figure it out for whether the labels go on first or second view for dual side placement
                if (labelPosition == DlTickMarkPosition.AlternatingFirstSide)
                {
                    if (_GaugeRuntimeData.tickMarkData.LargeTickDataSet.TickList.Count % 2 == 0)
                        labelPosition = DlTickMarkPosition.FirstSide;
                    else
                        labelPosition = DlTickMarkPosition.SecondSide;
                }
                else if (labelPosition == DlTickMarkPosition.AlternatingSecondSide)
                {
                    if (_GaugeRuntimeData.tickMarkData.LargeTickDataSet.TickList.Count % 2 == 1)
                        labelPosition = DlTickMarkPosition.FirstSide;
                    else
                        labelPosition = DlTickMarkPosition.SecondSide;
                }

                // FirstSide puts the label point LargeTickLabelOffset inside the radius and
                // SecondSide the same distance outside. Only BothSides sets TickLabelEnd, to the
                // outside point, while TickLabelStart takes the inside one.
                switch (labelPosition)
                {
                    case DlTickMarkPosition.FirstSide:
                        TickLabelStart.X = DialCenter.X + _GaugeRuntimeData.TickSettings.LargeTickRadius - (_GaugeRuntimeData.TickSettings.LargeTickLabelOffset);
                        TickLabelStart.Y = DialCenter.Y;
                        break;
                    case DlTickMarkPosition.SecondSide:
                        TickLabelStart.X = DialCenter.X + _GaugeRuntimeData.TickSettings.LargeTickRadius + (_GaugeRuntimeData.TickSettings.LargeTickLabelOffset);
                        TickLabelStart.Y = DialCenter.Y;
                        break;
                    case DlTickMarkPosition.BothSides:
                        TickLabelStart.X = DialCenter.X + _GaugeRuntimeData.TickSettings.LargeTickRadius - (_GaugeRuntimeData.TickSettings.LargeTickLabelOffset);
                        TickLabelStart.Y = DialCenter.Y;
                        TickLabelEnd.X = DialCenter.X + _GaugeRuntimeData.TickSettings.LargeTickRadius + (_GaugeRuntimeData.TickSettings.LargeTickLabelOffset);
                        TickLabelEnd.Y = DialCenter.Y;
                        break;
                }

                // Rotating each point by the tick's angle around DialCenter turns the horizontal
                // layout into the tick's radial position. TickLabelEnd is rotated as well, even
                // when it was left at the origin.
                TickLineStart = DlGraphicsHelper.RotatePointAroundCenterPoint((float)angle_degrees, TickLineStart, DialCenter);
                TickLineEnd = DlGraphicsHelper.RotatePointAroundCenterPoint((float)angle_degrees, TickLineEnd, DialCenter);
                TickLabelStart = DlGraphicsHelper.RotatePointAroundCenterPoint((float)angle_degrees, TickLabelStart, DialCenter);
                TickLabelEnd = DlGraphicsHelper.RotatePointAroundCenterPoint((float)angle_degrees, TickLabelEnd, DialCenter);

                // TickList and LabelList grow together, so index i in each describes the same
                // tick. The label also keeps the numeric value and angle that the medium pass
                // reads back.
                _GaugeRuntimeData.tickMarkData.LargeTickDataSet.TickList.Add(new DlTickMarkItemData(TickLineStart, TickLineEnd));
                // The label text comes from tick_value, formatted with the DigitsNeeded that
                // Calculate produced and with the configured label type and typeface.
                _GaugeRuntimeData.tickMarkData.LargeTickDataSet.LabelList.Add(new DlTickLabelItemData(TickLabelStart, TickLabelEnd,
                    GetTickLabelString(tick_value, _GaugeRuntimeData.TickSettings.LargeTickLabelType, _GaugeRuntimeData.tickMarkData.LargeTickNumberData.DigitsNeeded, _GaugeRuntimeData.TickSettings.LargeTickFontInfo.Typeface),
                    tick_value, (float)angle_degrees));
            }

            // CALCULATE MEDIUM TICK PARAMS BASED ON LARGE LABEL TICKS
            if (_GaugeRuntimeData.tickMarkData.LargeTickDataSet.LabelList.Count > 0 &&
                _GaugeRuntimeData.TickSettings.bDrawMediumTicks &&
                _GaugeRuntimeData.TickSettings.LargeTickPosition != DlTickMarkPosition.AlternatingFirstSide &&
                _GaugeRuntimeData.TickSettings.LargeTickPosition != DlTickMarkPosition.AlternatingSecondSide)
            {
                // Medium ticks are built only when there is at least one label, medium ticks are
                // on and the large tick position is not alternating. Each adjacent label pair
                // gives one interval, so six large labels give five medium sets, appended in label
                // order.
                for (int i = 0; i < _GaugeRuntimeData.tickMarkData.LargeTickDataSet.LabelList.Count - 1; i++)
                {
                    // Values and angles are read back from the stored labels rather than
                    // recomputed, so each interval starts and ends on the large ticks already
                    // placed.
                    double startTickValue = _GaugeRuntimeData.tickMarkData.LargeTickDataSet.LabelList[i].LabelNumberValue;
                    float startAngle = _GaugeRuntimeData.tickMarkData.LargeTickDataSet.LabelList[i].TickAngleDegrees;

                    double endTickValue = _GaugeRuntimeData.tickMarkData.LargeTickDataSet.LabelList[i + 1].LabelNumberValue;
                    // For labels at 189 and 243 degrees, the sweep passed on is 243 − 189 = 54.
                    // The sweep is negative when the angles decrease.
                    float stopAngle = _GaugeRuntimeData.tickMarkData.LargeTickDataSet.LabelList[i + 1].TickAngleDegrees;

                    // Each interval gets a fresh set; the medium pass clears and fills it through
                    // the ref parameter, and it is appended afterwards whether or not it was
                    // filled.
                    DlTickMarkDataSet newTickMarkDataSet = new();
                    TickHelper_CalculateRadialTicks_Medium(startTickValue, endTickValue, startAngle, stopAngle - startAngle, ref newTickMarkDataSet);
                    _GaugeRuntimeData.tickMarkData.MediumTickDataSet.Add(newTickMarkDataSet);
                }
            }
        }

        /// <summary>
        /// Builds the medium ticks for one interval between two large labels, from startTickValue
        /// to endTickValue over SweepDegrees beginning at StartAngleDegrees, and fills the caller's
        /// set. It then calls the small pass for each gap between its own labels.
        /// </summary>
        protected internal void TickHelper_CalculateRadialTicks_Medium(double startTickValue, double endTickValue, float StartAngleDegrees, float SweepDegrees, ref DlTickMarkDataSet MediumTickDataSet)
        {
            SKPoint DialCenter = _GaugeRuntimeData.DialCenterPoint;

            // Built once, from the first interval only. Later intervals reuse the cached NiceMin,
            // NiceMax and Spacing and ignore their own startTickValue and endTickValue, so every
            // interval's loop repeats the first interval's values and TickValueOffset moves them
            // into place. Labels come out right only while the large intervals are equal in width.
            // Invalid data is not kept, so the next interval calculates again.
            if (_GaugeRuntimeData.tickMarkData.MediumTickNumberData == null)
            {
                // Allocated first so that Calculate's out arguments can write into it.
                _GaugeRuntimeData.tickMarkData.MediumTickNumberData = new();

                int desiredTickCount = 10;
                //  METER SIZE BASED INCREASE IN TICK COUNT
                desiredTickCount = (int)(SweepDegrees / GaugeOptions.GetOptionValueFloat(DlGaugeOption.MediumTick_DegreesPerTick));
                // Here the count follows the interval's sweep rather than the whole dial: a 54
                // degree interval with 10 degrees per medium tick asks for 5 ticks. Anything below
                // 2 is raised to 2.
                if (desiredTickCount < 2) desiredTickCount = 2;

                //  MAIN TICK DATA - REMAINS FIXED THROUGHOUT ANIMATIONS
                DlNiceTickNumbers.Calculate(startTickValue, endTickValue, desiredTickCount,
                    out _GaugeRuntimeData.tickMarkData.MediumTickNumberData.Spacing,
                    out _GaugeRuntimeData.tickMarkData.MediumTickNumberData.NiceMin,
                    out _GaugeRuntimeData.tickMarkData.MediumTickNumberData.NiceMax,
                    out _GaugeRuntimeData.tickMarkData.MediumTickNumberData.DigitsNeeded);
                // Calculate takes the interval's values as they are, because the large values it
                // starts from were already divided by RangeMultiplier.
                if (!_GaugeRuntimeData.tickMarkData.MediumTickNumberData.IsNiceNumberDataValid())
                {
                    // Returning here skips the offset update at the end, and the caller still
                    // appends the set unfilled.
                    _GaugeRuntimeData.tickMarkData.MediumTickNumberData = null;
                    return;     // INVALID TICK DATA
                }

                // OVERRIDE THE RESULTS FOR A TICK DATASET WITH MORE LIMITED RANGE
                if (_GaugeRuntimeData.tickMarkData.MediumTickNumberData.NiceMin != startTickValue ||
                    _GaugeRuntimeData.tickMarkData.MediumTickNumberData.NiceMax != endTickValue)
                {
                    // When Calculate widened the range, the tick count it implies is kept but
                    // spread again over the exact interval. Example: for an interval 0 to 1, a
                    // result of NiceMin 0, NiceMax 1.2 and Spacing 0.2 gives ticks = 1 + 6 = 7.
                    // Spacing becomes 1/7, about 0.143, and the loop then draws eight ticks from 0
                    // to 1. The cast truncates, so 1 + 5.9 counts as 6.
                    int ticks = (int)(1 + Math.Abs((_GaugeRuntimeData.tickMarkData.MediumTickNumberData.NiceMax - _GaugeRuntimeData.tickMarkData.MediumTickNumberData.NiceMin) / _GaugeRuntimeData.tickMarkData.MediumTickNumberData.Spacing));
                    _GaugeRuntimeData.tickMarkData.MediumTickNumberData.NiceMin = startTickValue;
                    _GaugeRuntimeData.tickMarkData.MediumTickNumberData.NiceMax = endTickValue;
                    _GaugeRuntimeData.tickMarkData.MediumTickNumberData.Spacing = (endTickValue - startTickValue) / ticks;
                    // DigitsNeeded is recomputed from the new Spacing, which can need more decimal
                    // places than the nice one.
                    _GaugeRuntimeData.tickMarkData.MediumTickNumberData.DigitsNeeded = GetDecimalPlaces(_GaugeRuntimeData.tickMarkData.MediumTickNumberData.Spacing);
                }
            }

            // The caller's set is emptied first, so this call alone defines its contents. Its
            // TickList.Count again gives the index of the tick being built.
            MediumTickDataSet.TickList.Clear();
            MediumTickDataSet.LabelList.Clear();

            double current;     // value of each tick; the end is tested half a step past NiceMax, as for the large ticks
            for (current = _GaugeRuntimeData.tickMarkData.MediumTickNumberData.NiceMin;
                (_GaugeRuntimeData.tickMarkData.MediumTickNumberData.NiceMin > _GaugeRuntimeData.tickMarkData.MediumTickNumberData.NiceMax) ? current >= _GaugeRuntimeData.tickMarkData.MediumTickNumberData.NiceMax + _GaugeRuntimeData.tickMarkData.MediumTickNumberData.Spacing / 2 : current <= _GaugeRuntimeData.tickMarkData.MediumTickNumberData.NiceMax + _GaugeRuntimeData.tickMarkData.MediumTickNumberData.Spacing / 2;
                current += _GaugeRuntimeData.tickMarkData.MediumTickNumberData.Spacing)
            {
                // The angle runs from StartAngleDegrees to StartAngleDegrees + SweepDegrees. With
                // start 189, sweep 54 and a range of 0 to 1, current 0.5 lands at 189 + 0.5 × 54 =
                // 216 degrees.
                double angle_degrees =
                    StartAngleDegrees +
                    ((current - _GaugeRuntimeData.tickMarkData.MediumTickNumberData.NiceMin) /
                     (_GaugeRuntimeData.tickMarkData.MediumTickNumberData.NiceMax - _GaugeRuntimeData.tickMarkData.MediumTickNumberData.NiceMin) * SweepDegrees);
                // As with the large ticks, this reduces to current apart from rounding.
                double tick_value =
                    _GaugeRuntimeData.tickMarkData.MediumTickNumberData.NiceMin +
                    ((current - _GaugeRuntimeData.tickMarkData.MediumTickNumberData.NiceMin) /
                     (_GaugeRuntimeData.tickMarkData.MediumTickNumberData.NiceMax - _GaugeRuntimeData.tickMarkData.MediumTickNumberData.NiceMin) *
                     (_GaugeRuntimeData.tickMarkData.MediumTickNumberData.NiceMax - _GaugeRuntimeData.tickMarkData.MediumTickNumberData.NiceMin));

                // Example: with cached data for a 0 to 1 range, a later interval loops over 0 to 1
                // again, and once the offset has grown by 1 its labels read 1 to 2.
                tick_value += _GaugeRuntimeData.tickMarkData.MediumTickNumberData.TickValueOffset;      // OFFSET FOR LABELS IS INCREMENTAL TO ALLOW THE USER SEE SMALLER DETAILS

                SKPoint TickLineStart = new(0, 0);
                SKPoint TickLineEnd = new(0, 0);
                SKPoint TickLabelStart = new(0, 0);
                SKPoint TickLabelEnd = new(0, 0);
                // LineCenter is the point on MediumTickRadius itself. Only the medium ticks keep
                // it, as the third point passed to DlTickMarkItemData.
                SKPoint LineCenter = new(0, 0);

                // Alternation counts within this interval's own set, so the side pattern restarts
                // at index 0 in every interval.
                DlTickMarkPosition labelPosition = _GaugeRuntimeData.TickSettings.MediumTickPosition;
                // Figure it out for whether the labels go on first or second view for dual side placement
                if (labelPosition == DlTickMarkPosition.AlternatingFirstSide)
                {
                    if (MediumTickDataSet.TickList.Count % 2 == 0)
                        labelPosition = DlTickMarkPosition.FirstSide;
                    else
                        labelPosition = DlTickMarkPosition.SecondSide;
                }
                else if (labelPosition == DlTickMarkPosition.AlternatingSecondSide)
                {
                    if (MediumTickDataSet.TickList.Count % 2 == 1)
                        labelPosition = DlTickMarkPosition.FirstSide;
                    else
                        labelPosition = DlTickMarkPosition.SecondSide;
                }

                // The geometry is the same as for the large ticks, using MediumTickRadius and
                // MediumTickLength.
                switch (labelPosition)
                {
                    case DlTickMarkPosition.FirstSide:
                        TickLineStart.X = DialCenter.X + _GaugeRuntimeData.TickSettings.MediumTickRadius;
                        TickLineStart.Y = DialCenter.Y;
                        TickLineEnd.X = DialCenter.X + _GaugeRuntimeData.TickSettings.MediumTickRadius - (_GaugeRuntimeData.TickSettings.MediumTickLength);
                        TickLineEnd.Y = DialCenter.Y;
                        break;
                    case DlTickMarkPosition.SecondSide:
                        TickLineStart.X = DialCenter.X + _GaugeRuntimeData.TickSettings.MediumTickRadius;
                        TickLineStart.Y = DialCenter.Y;
                        TickLineEnd.X = DialCenter.X + _GaugeRuntimeData.TickSettings.MediumTickRadius + (_GaugeRuntimeData.TickSettings.MediumTickLength);
                        TickLineEnd.Y = DialCenter.Y;
                        break;
                    case DlTickMarkPosition.BothSides:
                        TickLineStart.X = DialCenter.X + _GaugeRuntimeData.TickSettings.MediumTickRadius - (_GaugeRuntimeData.TickSettings.MediumTickLength);
                        TickLineStart.Y = DialCenter.Y;
                        TickLineEnd.X = DialCenter.X + _GaugeRuntimeData.TickSettings.MediumTickRadius + (_GaugeRuntimeData.TickSettings.MediumTickLength);
                        TickLineEnd.Y = DialCenter.Y;
                        break;
                }

                // The label side is chosen independently of the tick side, with the same
                // per-interval alternation.
                labelPosition = _GaugeRuntimeData.TickSettings.MediumTickLabelPosition;
                // Figure it out for whether the labels go on first or second view for dual side placement
                if (labelPosition == DlTickMarkPosition.AlternatingFirstSide)
                {
                    if (MediumTickDataSet.TickList.Count % 2 == 0)
                        labelPosition = DlTickMarkPosition.FirstSide;
                    else
                        labelPosition = DlTickMarkPosition.SecondSide;
                }
                else if (labelPosition == DlTickMarkPosition.AlternatingSecondSide)
                {
                    if (MediumTickDataSet.TickList.Count % 2 == 1)
                        labelPosition = DlTickMarkPosition.FirstSide;
                    else
                        labelPosition = DlTickMarkPosition.SecondSide;
                }

                // The label points use MediumTickLabelOffset around MediumTickRadius. TickLabelEnd
                // is set only for BothSides.
                switch (labelPosition)
                {
                    case DlTickMarkPosition.FirstSide:
                        TickLabelStart.X = DialCenter.X + _GaugeRuntimeData.TickSettings.MediumTickRadius - (_GaugeRuntimeData.TickSettings.MediumTickLabelOffset);
                        TickLabelStart.Y = DialCenter.Y;
                        break;
                    case DlTickMarkPosition.SecondSide:
                        TickLabelStart.X = DialCenter.X + _GaugeRuntimeData.TickSettings.MediumTickRadius + (_GaugeRuntimeData.TickSettings.MediumTickLabelOffset);
                        TickLabelStart.Y = DialCenter.Y;
                        break;
                    case DlTickMarkPosition.BothSides:
                        TickLabelStart.X = DialCenter.X + _GaugeRuntimeData.TickSettings.MediumTickRadius - (_GaugeRuntimeData.TickSettings.MediumTickLabelOffset);
                        TickLabelStart.Y = DialCenter.Y;
                        TickLabelEnd.X = DialCenter.X + _GaugeRuntimeData.TickSettings.MediumTickRadius + (_GaugeRuntimeData.TickSettings.MediumTickLabelOffset);
                        TickLabelEnd.Y = DialCenter.Y;
                        break;
                }

                LineCenter.X = DialCenter.X + _GaugeRuntimeData.TickSettings.MediumTickRadius;
                LineCenter.Y = DialCenter.Y;

                // All five points, LineCenter included, are rotated by the same angle around
                // DialCenter.
                TickLineStart = DlGraphicsHelper.RotatePointAroundCenterPoint((float)angle_degrees, TickLineStart, DialCenter);
                TickLineEnd = DlGraphicsHelper.RotatePointAroundCenterPoint((float)angle_degrees, TickLineEnd, DialCenter);
                TickLabelStart = DlGraphicsHelper.RotatePointAroundCenterPoint((float)angle_degrees, TickLabelStart, DialCenter);
                TickLabelEnd = DlGraphicsHelper.RotatePointAroundCenterPoint((float)angle_degrees, TickLabelEnd, DialCenter);
                LineCenter = DlGraphicsHelper.RotatePointAroundCenterPoint((float)angle_degrees, LineCenter, DialCenter);

                // Entries stay parallel across both lists. The small pass reads LabelNumberValue
                // and TickAngleDegrees from LabelList, and these values already include
                // TickValueOffset.
                MediumTickDataSet.TickList.Add(new DlTickMarkItemData(TickLineStart, TickLineEnd, LineCenter));
                MediumTickDataSet.LabelList.Add(new DlTickLabelItemData(TickLabelStart, TickLabelEnd,
                    GetTickLabelString(tick_value, _GaugeRuntimeData.TickSettings.MediumTickLabelType, _GaugeRuntimeData.tickMarkData.MediumTickNumberData.DigitsNeeded, _GaugeRuntimeData.TickSettings.MediumTickFontInfo.Typeface),
                    tick_value, (float)angle_degrees));
            }

            // The offset advances by this interval's width before any return, so the next
            // interval's labels start where this one ends.
            _GaugeRuntimeData.tickMarkData.MediumTickNumberData.TickValueOffset += (MediumTickDataSet.TickList.Count - 1) * _GaugeRuntimeData.tickMarkData.MediumTickNumberData.Spacing;

            // With fewer than three medium ticks, the small ticks are skipped.
            if (MediumTickDataSet.TickList.Count < 3)
                return;     // DO NOT DO OTHER TICK SIZES

            // CALCULATE SMALL TICK PARAMS BASED ON MEDIUM LABEL TICKS
            if (MediumTickDataSet.LabelList.Count > 0 &&
                _GaugeRuntimeData.TickSettings.bDrawSmallTicks &&
                _GaugeRuntimeData.TickSettings.MediumTickPosition != DlTickMarkPosition.AlternatingFirstSide &&
                _GaugeRuntimeData.TickSettings.MediumTickPosition != DlTickMarkPosition.AlternatingSecondSide)
            {
                // Small ticks need at least one medium label, small ticks turned on and a
                // non-alternating medium tick position. Each adjacent pair of medium labels
                // becomes one small interval, appended to the shared SmallTickDataSet in order
                // across all medium intervals.
                for (int i = 0; i < MediumTickDataSet.LabelList.Count - 1; i++)
                {
                    // These are the offset-shifted label values, so small intervals see the value
                    // each medium tick is labelled with rather than the cached loop value.
                    double startSmallTickValue = MediumTickDataSet.LabelList[i].LabelNumberValue;
                    float startAngle = MediumTickDataSet.LabelList[i].TickAngleDegrees;

                    double endSmallTickValue = MediumTickDataSet.LabelList[i + 1].LabelNumberValue;
                    // As for the medium ticks, the sweep is the difference between neighbouring
                    // label angles. With eight medium ticks over 54 degrees, the sweep is about
                    // 7.7 degrees.
                    float stopAngle = MediumTickDataSet.LabelList[i + 1].TickAngleDegrees;

                    // Each small interval gets a fresh set that the small pass fills through the
                    // ref parameter.
                    DlTickMarkDataSet newTickMarkDataSet = new();
                    TickHelper_CalculateRadialTicks_Small(startSmallTickValue, endSmallTickValue, startAngle, stopAngle - startAngle, ref newTickMarkDataSet);
                    _GaugeRuntimeData.tickMarkData.SmallTickDataSet.Add(newTickMarkDataSet);
                }
            }
        }

        /// <summary>
        /// Builds the small ticks for one interval between two medium labels, using the same steps
        /// as the medium pass. It is the last tier and calls no further pass.
        /// </summary>
        protected internal void TickHelper_CalculateRadialTicks_Small(double startTickValue, double endTickValue, float StartAngleDegrees, float SweepDegrees, ref DlTickMarkDataSet SmallTickDataSet)
        {
            SKPoint DialCenter = _GaugeRuntimeData.DialCenterPoint;

            // This data is kept until it is set back to null, so the data built for the first
            // small interval also serves the small intervals of every later medium interval.
            // TickValueOffset shifts their labels, as for the medium ticks.
            if (_GaugeRuntimeData.tickMarkData.SmallTickNumberData == null)
            {
                _GaugeRuntimeData.tickMarkData.SmallTickNumberData = new();

                int desiredTickCount = 10;
                //  METER SIZE BASED INCREASE IN TICK COUNT
                desiredTickCount = (int)(SweepDegrees / GaugeOptions.GetOptionValueFloat(DlGaugeOption.SmallTick_DegreesPerTick));
                // The count follows this small interval's sweep with SmallTick_DegreesPerTick. A
                // 10.8 degree interval at 2 degrees per tick gives (int)5.4 = 5, and anything
                // below 2 is raised to 2.
                if (desiredTickCount < 2) desiredTickCount = 2;

                //  MAIN TICK DATA - REMAINS FIXED THROUGHOUT ANIMATIONS
                DlNiceTickNumbers.Calculate(startTickValue, endTickValue, desiredTickCount,
                    out _GaugeRuntimeData.tickMarkData.SmallTickNumberData.Spacing,
                    out _GaugeRuntimeData.tickMarkData.SmallTickNumberData.NiceMin,
                    out _GaugeRuntimeData.tickMarkData.SmallTickNumberData.NiceMax,
                    out _GaugeRuntimeData.tickMarkData.SmallTickNumberData.DigitsNeeded);
                // Returning on invalid data leaves the caller's fresh set unfilled and skips the
                // offset update; the caller still appends that set.
                if (!_GaugeRuntimeData.tickMarkData.SmallTickNumberData.IsNiceNumberDataValid())
                {
                    _GaugeRuntimeData.tickMarkData.SmallTickNumberData = null;
                    return;     // INVALID TICK DATA
                }

                // OVERRIDE THE RESULTS FOR A TICK DATASET WITH MORE LIMITED RANGE
                if (_GaugeRuntimeData.tickMarkData.SmallTickNumberData.NiceMin != startTickValue ||
                    _GaugeRuntimeData.tickMarkData.SmallTickNumberData.NiceMax != endTickValue)
                {
                    // The range is spread again as in the medium pass. For an interval 0 to 0.2
                    // where Calculate returns NiceMin 0, NiceMax 0.25 and Spacing 0.05, ticks = 1
                    // + 5 = 6, so Spacing becomes 0.2/6, about 0.033.
                    int ticks = (int)(1 + Math.Abs((_GaugeRuntimeData.tickMarkData.SmallTickNumberData.NiceMax - _GaugeRuntimeData.tickMarkData.SmallTickNumberData.NiceMin) / _GaugeRuntimeData.tickMarkData.SmallTickNumberData.Spacing));
                    _GaugeRuntimeData.tickMarkData.SmallTickNumberData.NiceMin = startTickValue;
                    _GaugeRuntimeData.tickMarkData.SmallTickNumberData.NiceMax = endTickValue;
                    _GaugeRuntimeData.tickMarkData.SmallTickNumberData.Spacing = (endTickValue - startTickValue) / ticks;
                    // The decimal places follow the new Spacing, so the labels show enough digits
                    // for the finer step.
                    _GaugeRuntimeData.tickMarkData.SmallTickNumberData.DigitsNeeded = GetDecimalPlaces(_GaugeRuntimeData.tickMarkData.SmallTickNumberData.Spacing);
                }
            }

            // The caller's set is emptied so it holds only this interval. TickList.Count again
            // indexes the tick being built.
            SmallTickDataSet.TickList.Clear();
            SmallTickDataSet.LabelList.Clear();

            double current;     // value of each tick; the end is tested half a step past NiceMax, as for the large ticks
            for (current = _GaugeRuntimeData.tickMarkData.SmallTickNumberData.NiceMin;
                (_GaugeRuntimeData.tickMarkData.SmallTickNumberData.NiceMin > _GaugeRuntimeData.tickMarkData.SmallTickNumberData.NiceMax) ? current >= _GaugeRuntimeData.tickMarkData.SmallTickNumberData.NiceMax + _GaugeRuntimeData.tickMarkData.SmallTickNumberData.Spacing / 2 : current <= _GaugeRuntimeData.tickMarkData.SmallTickNumberData.NiceMax + _GaugeRuntimeData.tickMarkData.SmallTickNumberData.Spacing / 2;
                current += _GaugeRuntimeData.tickMarkData.SmallTickNumberData.Spacing)
            {
                // The angle is mapped linearly from StartAngleDegrees across SweepDegrees, with
                // the same formula as the medium ticks.
                double angle_degrees =
                    StartAngleDegrees +
                    ((current - _GaugeRuntimeData.tickMarkData.SmallTickNumberData.NiceMin) /
                     (_GaugeRuntimeData.tickMarkData.SmallTickNumberData.NiceMax - _GaugeRuntimeData.tickMarkData.SmallTickNumberData.NiceMin) * SweepDegrees);
                // This reduces to current apart from rounding, before the offset is added.
                double tick_value =
                    _GaugeRuntimeData.tickMarkData.SmallTickNumberData.NiceMin +
                    ((current - _GaugeRuntimeData.tickMarkData.SmallTickNumberData.NiceMin) /
                     (_GaugeRuntimeData.tickMarkData.SmallTickNumberData.NiceMax - _GaugeRuntimeData.tickMarkData.SmallTickNumberData.NiceMin) *
                     (_GaugeRuntimeData.tickMarkData.SmallTickNumberData.NiceMax - _GaugeRuntimeData.tickMarkData.SmallTickNumberData.NiceMin));
                tick_value += _GaugeRuntimeData.tickMarkData.SmallTickNumberData.TickValueOffset;      // OFFSET FOR LABELS IS INCREMENTAL TO ALLOW THE USER SEE SMALLER DETAILS

                SKPoint TickLineStart = new(0, 0);
                SKPoint TickLineEnd = new(0, 0);
                SKPoint TickLabelStart = new(0, 0);
                SKPoint TickLabelEnd = new(0, 0);

                // Side alternation restarts in every small interval because it counts this set's
                // own ticks.
                DlTickMarkPosition labelPosition = _GaugeRuntimeData.TickSettings.SmallTickPosition;
                // Figure it out for whether the labels go on first or second view for dual side placement
                if (labelPosition == DlTickMarkPosition.AlternatingFirstSide)
                {
                    if (SmallTickDataSet.TickList.Count % 2 == 0)
                        labelPosition = DlTickMarkPosition.FirstSide;
                    else
                        labelPosition = DlTickMarkPosition.SecondSide;
                }
                else if (labelPosition == DlTickMarkPosition.AlternatingSecondSide)
                {
                    if (SmallTickDataSet.TickList.Count % 2 == 1)
                        labelPosition = DlTickMarkPosition.FirstSide;
                    else
                        labelPosition = DlTickMarkPosition.SecondSide;
                }

                // The geometry matches the other tiers, using SmallTickRadius and SmallTickLength.
                // Small ticks carry no center point.
                switch (labelPosition)
                {
                    case DlTickMarkPosition.FirstSide:
                        TickLineStart.X = DialCenter.X + _GaugeRuntimeData.TickSettings.SmallTickRadius;
                        TickLineStart.Y = DialCenter.Y;
                        TickLineEnd.X = DialCenter.X + _GaugeRuntimeData.TickSettings.SmallTickRadius - (_GaugeRuntimeData.TickSettings.SmallTickLength);
                        TickLineEnd.Y = DialCenter.Y;
                        break;
                    case DlTickMarkPosition.SecondSide:
                        TickLineStart.X = DialCenter.X + _GaugeRuntimeData.TickSettings.SmallTickRadius;
                        TickLineStart.Y = DialCenter.Y;
                        TickLineEnd.X = DialCenter.X + _GaugeRuntimeData.TickSettings.SmallTickRadius + (_GaugeRuntimeData.TickSettings.SmallTickLength);
                        TickLineEnd.Y = DialCenter.Y;
                        break;
                    case DlTickMarkPosition.BothSides:
                        TickLineStart.X = DialCenter.X + _GaugeRuntimeData.TickSettings.SmallTickRadius - (_GaugeRuntimeData.TickSettings.SmallTickLength);
                        TickLineStart.Y = DialCenter.Y;
                        TickLineEnd.X = DialCenter.X + _GaugeRuntimeData.TickSettings.SmallTickRadius + (_GaugeRuntimeData.TickSettings.SmallTickLength);
                        TickLineEnd.Y = DialCenter.Y;
                        break;
                }

                // The label side is resolved separately from the tick side, with the same
                // alternation by index.
                labelPosition = _GaugeRuntimeData.TickSettings.SmallTickLabelPosition;
                // Figure it out for whether the labels go on first or second view for dual side placement
                if (labelPosition == DlTickMarkPosition.AlternatingFirstSide)
                {
                    if (SmallTickDataSet.TickList.Count % 2 == 0)
                        labelPosition = DlTickMarkPosition.FirstSide;
                    else
                        labelPosition = DlTickMarkPosition.SecondSide;
                }
                else if (labelPosition == DlTickMarkPosition.AlternatingSecondSide)
                {
                    if (SmallTickDataSet.TickList.Count % 2 == 1)
                        labelPosition = DlTickMarkPosition.FirstSide;
                    else
                        labelPosition = DlTickMarkPosition.SecondSide;
                }

                // The label points use SmallTickLabelOffset. Only BothSides sets TickLabelEnd.
                switch (labelPosition)
                {
                    case DlTickMarkPosition.FirstSide:
                        TickLabelStart.X = DialCenter.X + _GaugeRuntimeData.TickSettings.SmallTickRadius - (_GaugeRuntimeData.TickSettings.SmallTickLabelOffset);
                        TickLabelStart.Y = DialCenter.Y;
                        break;
                    case DlTickMarkPosition.SecondSide:
                        TickLabelStart.X = DialCenter.X + _GaugeRuntimeData.TickSettings.SmallTickRadius + (_GaugeRuntimeData.TickSettings.SmallTickLabelOffset);
                        TickLabelStart.Y = DialCenter.Y;
                        break;
                    case DlTickMarkPosition.BothSides:
                        TickLabelStart.X = DialCenter.X + _GaugeRuntimeData.TickSettings.SmallTickRadius - (_GaugeRuntimeData.TickSettings.SmallTickLabelOffset);
                        TickLabelStart.Y = DialCenter.Y;
                        TickLabelEnd.X = DialCenter.X + _GaugeRuntimeData.TickSettings.SmallTickRadius + (_GaugeRuntimeData.TickSettings.SmallTickLabelOffset);
                        TickLabelEnd.Y = DialCenter.Y;
                        break;
                }

                // Each point is rotated by the tick's angle around DialCenter, as in the other
                // tiers.
                TickLineStart = DlGraphicsHelper.RotatePointAroundCenterPoint((float)angle_degrees, TickLineStart, DialCenter);
                TickLineEnd = DlGraphicsHelper.RotatePointAroundCenterPoint((float)angle_degrees, TickLineEnd, DialCenter);
                TickLabelStart = DlGraphicsHelper.RotatePointAroundCenterPoint((float)angle_degrees, TickLabelStart, DialCenter);
                TickLabelEnd = DlGraphicsHelper.RotatePointAroundCenterPoint((float)angle_degrees, TickLabelEnd, DialCenter);

                // The lists stay parallel. These labels are the last tier's output and are not
                // used to build further ticks.
                SmallTickDataSet.TickList.Add(new DlTickMarkItemData(TickLineStart, TickLineEnd));
                SmallTickDataSet.LabelList.Add(new DlTickLabelItemData(TickLabelStart, TickLabelEnd,
                    GetTickLabelString(tick_value, _GaugeRuntimeData.TickSettings.SmallTickLabelType, _GaugeRuntimeData.tickMarkData.SmallTickNumberData.DigitsNeeded, _GaugeRuntimeData.TickSettings.SmallTickFontInfo.Typeface),
                    tick_value, (float)angle_degrees));
            }

            // The offset advances for every interval, two ticks included, as for the medium ticks.
            _GaugeRuntimeData.tickMarkData.SmallTickNumberData.TickValueOffset += (SmallTickDataSet.TickList.Count - 1) * _GaugeRuntimeData.tickMarkData.SmallTickNumberData.Spacing;

            // No tick size follows the small ticks.
            if (SmallTickDataSet.TickList.Count < 3)
                return;     // DO NOT DO OTHER TICK SIZES         
        }
    }
}
