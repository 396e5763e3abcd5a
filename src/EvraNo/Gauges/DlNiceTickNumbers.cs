/*
 * Picks round axis ticks for a value range: a spacing of 1, 2 or 5 times a power of ten, bounds
 * widened outward to multiples of that spacing, and the decimal places the labels need. A reversed
 * range is computed on the sorted values; the bounds are then swapped and the spacing negated.
 */
using System;

namespace EvraNo.Gauges
{
    public static class DlNiceTickNumbers
    {
        public static void Calculate(double min, double max, int maxTicks, out double tickSpacing, out double niceMin, out double niceMax, out int digitsNeeded)
        {
            // At least two ticks, so the division by maxTicks - 1 is by one or more.
            if (maxTicks < 2)
                maxTicks = 2;

            double minValue = Math.Min(min, max);
            double maxValue = Math.Max(min, max);

            // Example: 0 to 97 with 5 ticks rounds the range up to 100, and 100/4 = 25 rounds to
            // 20, giving bounds 0 and 100 with no decimals; a spacing of 0.2 would need 1 decimal.
            double range = NiceNumber(maxValue - minValue, false);
            tickSpacing = NiceNumber((range / (maxTicks - 1)), true);
            niceMin = (Math.Floor(minValue / tickSpacing)) * tickSpacing;
            niceMax = (Math.Ceiling(maxValue / tickSpacing)) * tickSpacing;
            digitsNeeded = (int)Math.Max(-Math.Floor(Math.Log10(Math.Abs(tickSpacing))), 0);

            if (min > max)
            {
                double tempMin = niceMin;
                niceMin = niceMax;
                niceMax = tempMin;
                tickSpacing = -tickSpacing;
            }
        }

        /// <summary>
        /// Without rounding the fraction goes up to the next of 1, 2, 5 or 10, so the result is not
        /// smaller than range; with rounding it snaps using the 1.5, 3 and 7 thresholds. A zero
        /// range makes Log10 negative infinity, so the result is not finite.
        /// </summary>
        private static double NiceNumber(double range, bool round)
        {
            double exponent = Math.Floor(Math.Log10(range));
            double fraction = range / Math.Pow(10, exponent);

            double niceFraction;

            if (round)
            {
                if (fraction < 1.5)
                    niceFraction = 1;
                else if (fraction < 3)
                    niceFraction = 2;
                else if (fraction < 7)
                    niceFraction = 5;
                else
                    niceFraction = 10;
            }
            else
            {
                if (fraction <= 1)
                    niceFraction = 1;
                else if (fraction <= 2)
                    niceFraction = 2;
                else if (fraction <= 5)
                    niceFraction = 5;
                else
                    niceFraction = 10;
            }

            return niceFraction * Math.Pow(10, exponent);
        }
    }
}
