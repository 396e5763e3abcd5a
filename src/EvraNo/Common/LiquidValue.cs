/*
 * Holds a number that glides toward a target, working out the current position lazily whenever
 * Value is read. Setting Value records the last computed position as the start, along with the new
 * target and the set time. Reading runs the update delegate chosen by Type, which moves
 * PointedValue by the time elapsed on Time.GetCurrentTimeMillis. Setting Type or TimeConstraint
 * re-sets the current target, which restarts the timing. DynamicTimeConstraint reuses the linear
 * time interpolation but takes its duration from the average interval between recent sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvraNo.Common
{
    /// <summary>
    ///     This class takes a value that is to be moved from one value to another can be set continuously or once. The point where the value arrives in both cases is calculated when the value is read instead of when the value is written to i.
    /// </summary>
    public class LiquidValue
    {
        /// <summary>
        /// Start of the current motion; the rate mode also moves it to each read, so the next step
        /// measures only the time since then.
        /// </summary>
        ulong SetTime;
        /// <summary>
        /// Clock value of the previous set in DynamicTimeConstraint mode; 0 means no previous set.
        /// </summary>
        ulong LastValueUpdateTime;
        double TargetValue;
        double PointedValue;
        double InitialValue;
        /// <summary>
        /// Interpolation duration in clock units; the dynamic mode overwrites it with the learned
        /// average interval.
        /// </summary>
        uint _TimeConstraint = 333;

        /// <summary>
        /// Units moved per 1000 clock units in LinearRateConstraint mode; in DynamicTimeConstraint
        /// mode it scales the learned duration.
        /// </summary>
        public double RateConstraint { get; set; } = 100;

        private System.Action UpdatePointerAction;
        public MotionType _Type;

        public uint TimeConstraint
        {
            get
            {
                if (Type == MotionType.DynamicTimeConstraint)
                {
                    // Example: a learned 115 with RateConstraint 1.5 gives 172, because the cast
                    // truncates the fraction.
                    return (uint)(_TimeConstraint * RateConstraint);
                }
                else
                {
                    return _TimeConstraint;
                }
            }
            set
            {
                _TimeConstraint = value;
                // Re-setting the same target restarts the motion from the current position using
                // the new duration.
                Value = TargetValue;
            }
        }

        public double Value
        {
            get
            {
                UpdatePointerAction();
                return PointedValue;
            }
            set
            {
                // Starts from PointedValue as last computed by a read. If no read happened since
                // the previous set, the motion restarts from that older position.
                InitialValue = PointedValue;
                TargetValue = value;
                SetTime = Time.GetCurrentTimeMillis();

                if (Type == MotionType.DynamicTimeConstraint)
                {
                    // Setting Type to this mode already calls this setter, so the first later set
                    // records an interval measured from that moment.
                    if (LastValueUpdateTime == 0)
                    {
                        LastValueUpdateTime = Time.GetCurrentTimeMillis();
                    }
                    else
                    {
                        // Keeps the last five intervals between sets, and their integer mean
                        // becomes the duration; intervals of 100 and 130 give 115.
                        ValueUpdateTimes.Add(Time.GetCurrentTimeMillis() - LastValueUpdateTime);
                        LastValueUpdateTime = Time.GetCurrentTimeMillis();
                        if (ValueUpdateTimes.Count > 5)
                        {
                            ValueUpdateTimes.RemoveAt(0);
                        }

                        ulong newTimeConstraint = 0;
                        ulong i = 0;
                        foreach (ulong delta in ValueUpdateTimes)
                        {
                            newTimeConstraint += delta;
                            i++;
                        }

                        _TimeConstraint = (uint)(newTimeConstraint / i);
                    }
                }
            }
        }

        public bool IsMoving
        {
            get
            {
                // Exact comparison against the last computed position, without updating it. Both
                // update modes assign TargetValue exactly on arrival, so equality is reached.
                if (PointedValue == TargetValue)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        public MotionType Type
        {
            get
            {
                return _Type;
            }

            set
            {
                _Type = value;
                UpdatePointerAction = GetUpdateAction(_Type);
                Value = TargetValue;
            }
        }

        public LiquidValue()
        {
            Type = MotionType.None;
        }

        /// <summary>
        /// In DynamicTimeConstraint mode RateConstraint starts at 1, so the learned interval is
        /// used unscaled; other modes keep the default of 100.
        /// </summary>
        public LiquidValue(MotionType Motion)
        {
            Type = Motion;

            if (Type == MotionType.DynamicTimeConstraint)
            {
                RateConstraint = 1;
            }
        }

        public LiquidValue(MotionType Motion, double StartingValue)
        {
            InitialValue = StartingValue;
            PointedValue = StartingValue;
            TargetValue = StartingValue;
            Type = Motion;

            if (Type == MotionType.DynamicTimeConstraint)
            {
                RateConstraint = 1;
            }
        }

        /// <summary>
        /// The start value is stored before Type is set, so the Type setter's reset has nothing to
        /// move. The middle argument is RateConstraint for the rate and dynamic modes, and
        /// otherwise TimeConstraint truncated to uint.
        /// </summary>
        public LiquidValue(MotionType Motion, double RateOrTimeConstraint, double StartingValue)
        {
            InitialValue = StartingValue;
            PointedValue = StartingValue;
            TargetValue = StartingValue;
            Type = Motion;
            switch (Type)
            {
                case MotionType.DynamicTimeConstraint:
                    RateConstraint = RateOrTimeConstraint;
                    break;

                case MotionType.LinearRateConstraint:
                    RateConstraint = RateOrTimeConstraint;
                    break;

                default:
                    TimeConstraint = (uint)RateOrTimeConstraint;
                    break;
            }
        }

        private void UpdateValue_None()
        {
            PointedValue = TargetValue;
        }

        private void UpdateValue_LinearTimeConstraint()
        {
            // A zero duration, or elapsed time at or past it, jumps straight to the target.
            // Example: from 0 to 10 over 333, after 111 the value is 10 times 111/333, about 3.33.
            if (TimeConstraint == 0 || TimeSinceSet() >= TimeConstraint)
            {
                PointedValue = TargetValue;
            }
            else
            {
                double twoPointsDiff = TargetValue - InitialValue;
                double ratioOfCompletion = (double)TimeSinceSet() / TimeConstraint;
                PointedValue = InitialValue + (twoPointsDiff * ratioOfCompletion);
            }
        }

        private void UpdateValue_LinearRateConstraint()
        {
            // The below implementation is Delta Time-Based, which might encounter issues if delta time is too large.
            if (PointedValue < TargetValue)
            {
                // Example: RateConstraint 100 and 50 units since the last read advance the value
                // by 5; the step is clamped so it never overshoots TargetValue.
                double investment = TimeSinceSet() * RateConstraint / 1000.0d;

                if (PointedValue + investment >= TargetValue)
                {
                    PointedValue = TargetValue;
                }
                else
                {
                    PointedValue += investment;
                }

                // Resetting SetTime makes the next read count only the time since this one.
                SetTime = Time.GetCurrentTimeMillis();
            }
            else if (PointedValue > TargetValue)
            {
                double investment = TimeSinceSet() * RateConstraint / 1000.0d;

                if (PointedValue - investment <= TargetValue)
                {
                    PointedValue = TargetValue;
                }
                else
                {
                    PointedValue -= investment;
                }

                SetTime = Time.GetCurrentTimeMillis();
            }
        }

        /// <summary>
        /// DynamicTimeConstraint shares the linear time update and differs only in how
        /// TimeConstraint is derived; unknown values jump straight to the target.
        /// </summary>
        private Action GetUpdateAction(MotionType motionType)
        {
            switch (motionType)
            {
                case MotionType.None:
                    return UpdateValue_None;
                case MotionType.LinearTimeConstraint:
                    return UpdateValue_LinearTimeConstraint;
                case MotionType.LinearRateConstraint:
                    return UpdateValue_LinearRateConstraint;
                case MotionType.DynamicTimeConstraint:
                    return UpdateValue_LinearTimeConstraint;
                default:
                    return UpdateValue_None;
            }
        }

        private ulong TimeSinceSet()
        {
            return (Time.GetCurrentTimeMillis() - SetTime);
        }

        private List<ulong> ValueUpdateTimes = new List<ulong>();

        public enum MotionType
        {
            None,
            LinearTimeConstraint,
            LinearRateConstraint,
            DynamicTimeConstraint
        }
    }
}
