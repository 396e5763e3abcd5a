/*
 * Defines a catalog of measurement units. Each unit carries display strings, a category, a
 * measurement-system tag and a pair of delegates that map a number to and from one base unit
 * shared by its category. Converting between two units of a category is done by ConvertTo: the
 * source unit's ConvertToBase result is passed to the target unit's ConvertFromBase. The static
 * unit instances are grouped into one list per category. A dictionary keyed by UnitCategory serves
 * two lookups: getting a read-only list for a category, and searching every list for a unit by its
 * long name. All state is static and is built once, during type initialization, in declaration
 * order, so units must be declared before the lists that hold them and lists before the
 * dictionary.
 */
using System;
using System.Collections.Generic;

namespace EvraNo.Common
{
    /// <summary>
    /// Marked serializable so instances can take part in .NET runtime serialization; the two Func
    /// fields are part of that state. Every field is public and readonly, so a Unit cannot change
    /// after construction and the shared static instances below are returned directly, without
    /// copying.
    /// </summary>
    [Serializable()]
    public class Unit
    {
        /// <summary>
        /// Stores every argument unchanged. Nothing checks that the two delegates are inverses,
        /// that Category matches the base the delegates target, or that any argument is non-null. A
        /// null delegate only fails later, with a NullReferenceException, when ConvertTo invokes
        /// it.
        /// </summary>
        public Unit(UnitId Id, UnitType UnitType, UnitCategory Category, string LongString, string ShortString, Func<double, double> ConvertToBase, Func<double, double> ConvertFromBase)
        {
            // The parameter names match the field names, so the this. qualifier is what sends each
            // assignment to the field; without it the parameter would be assigned to itself and
            // the field would keep its default.
            this.Id = Id;
            this.UnitType = UnitType;
            this.Category = Category;
            this.LongString = LongString;
            this.ShortString = ShortString;
            // The two delegates form a pair: for any x, ConvertFromBase(ConvertToBase(x)) should
            // return x, up to the rounding of the constants each one uses.
            this.ConvertToBase = ConvertToBase;
            this.ConvertFromBase = ConvertFromBase;
        }
        public readonly UnitId Id;
        /// <summary>
        /// Tags the measurement system as metric, english_global, english_us, english_uk or
        /// universal; none of the three methods in this class reads it.
        /// </summary>
        public readonly UnitType UnitType;
        /// <summary>
        /// Decides which category list the unit is placed in and therefore which base unit its
        /// delegates target; base values from different categories are not comparable with each
        /// other.
        /// </summary>
        public readonly UnitCategory Category;
        /// <summary>
        /// The key that GetUnit matches against, using ordinal, case-sensitive equality, so editing
        /// this display text also changes how the unit is found by name.
        /// </summary>
        public readonly string LongString;
        /// <summary>
        /// Only an abbreviation for display, and not unique: ':1' is shared by five ratio units;
        /// 'floz', 'pt', 'qt' and 'gal' each cover a US and a UK unit; 'm' is used by both meters
        /// and minutes; 't' by three kinds of ton; 'g' by grams and standard gravity.
        /// </summary>
        public readonly string ShortString;
        /// <summary>
        /// Maps a value in this unit to the category's base unit; for Distance_Kilometers it
        /// multiplies by 1000, so 2.5 km becomes 2500 base meters.
        /// </summary>
        public readonly Func<double, double> ConvertToBase;
        /// <summary>
        /// Maps a base-unit value back into this unit; for Distance_Kilometers it multiplies by
        /// 0.001, so 2500 m becomes 2.5 km again.
        /// </summary>
        public readonly Func<double, double> ConvertFromBase;

        /// <summary>
        /// Placeholder for unitless values. Both delegates return their input, and it is the only
        /// member of the none category, so the only conversion available for it leaves the number
        /// unchanged.
        /// </summary>
        public static readonly Unit None = new Unit(
            UnitId.None,
            UnitType.universal,
            UnitCategory.none,
            "None",
            "",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// Stored as-is, with no factor of 100 applied: 45 percent stays 45 in the base, not 0.45.
        /// It is the only unit in its category.
        /// </summary>
        public static readonly Unit Percent = new Unit(
            UnitId.Percent,
            UnitType.universal,
            UnitCategory.percent,
            "Percent",
            "%",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// Identity conversion and the only unit in the counts category, so a count passes through
        /// ConvertTo unchanged.
        /// </summary>
        public static readonly Unit Counts = new Unit(
            UnitId.Counts,
            UnitType.universal,
            UnitCategory.counts,
            "Counts",
            "",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// Both this unit and Ratio_Lambda use identity delegates, so a ratio-category base value
        /// equals the lambda value, and a plain 'to 1' value is taken as already being on that
        /// scale.
        /// </summary>
        public static readonly Unit Ratio_ToOne = new Unit(
            UnitId.Ratio_ToOne,
            UnitType.universal,
            UnitCategory.ratio,
            "to 1",
            ":1",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// Dividing by 14.7 moves an air/gasoline ratio onto the base: 14.7:1 becomes 1.0 and
        /// 13.23:1 becomes 0.9. Converting that 0.9 to Ratio_ToOnePartE85 multiplies by 9.5 and
        /// gives 8.55:1. This is how a ratio for one fuel is turned into the matching ratio for
        /// another.
        /// </summary>
        public static readonly Unit Ratio_ToOnePartGasoline = new Unit(
            UnitId.Ratio_ToOnePartGasoline,
            UnitType.universal,
            UnitCategory.ratio,
            "to 1 air/gasoline",
            ":1",
            (d) => d / 14.7,
            (d) => d * 14.7
        );
        /// <summary>
        /// Same pattern as gasoline with 14.5 as the factor: 29.0:1 gives a base of 2.0, and
        /// ConvertFromBase multiplies 2.0 back to 29.0.
        /// </summary>
        public static readonly Unit Ratio_ToOnePartDiesel = new Unit(
            UnitId.Ratio_ToOnePartDiesel,
            UnitType.universal,
            UnitCategory.ratio,
            "to 1 air/diesel",
            ":1",
            (d) => d / 14.5,
            (d) => d * 14.5
        );
        /// <summary>
        /// Divides by 9.0, so 9.0:1 gives a base of 1.0. Converting that 1.0 to
        /// Ratio_ToOnePartGasoline then yields 14.7:1.
        /// </summary>
        public static readonly Unit Ratio_ToOnePartEthanol = new Unit(
            UnitId.Ratio_ToOnePartEthanol,
            UnitType.universal,
            UnitCategory.ratio,
            "to 1 air/ethanol",
            ":1",
            (d) => d / 9.0,
            (d) => d * 9.0
        );
        /// <summary>
        /// Divides by 9.5; for example 10.45:1 gives a base of 1.1.
        /// </summary>
        public static readonly Unit Ratio_ToOnePartE85 = new Unit(
            UnitId.Ratio_ToOnePartE85,
            UnitType.universal,
            UnitCategory.ratio,
            "to 1 air/E85",
            ":1",
            (d) => d / 9.5,
            (d) => d * 9.5
        );

        /// <summary>
        /// Identity, so a lambda value is the base value itself: converting lambda 1.1 to
        /// Ratio_ToOnePartGasoline multiplies by 14.7 and gives 16.17:1.
        /// </summary>
        public static readonly Unit Ratio_Lambda = new Unit(
            UnitId.Ratio_Lambda, 
            UnitType.universal,
            UnitCategory.ratio,
            "lambda",
            "λ",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// The distance base is meters, because Distance_Meters is the identity entry. Millimeters
        /// scale by 0.001 into the base and by 1000 out of it, so 350 mm is 0.35 m.
        /// </summary>
        public static readonly Unit Distance_Millimeters = new Unit(
            UnitId.Distance_Millimeters,
            UnitType.metric,
            UnitCategory.distance,
            "millimeters",
            "mm",
            (d) => d * 0.001,
            (d) => d * 1000.0
        );
        /// <summary>
        /// Scales by 0.01 into meters and by 100 out of them: 250 cm becomes 2.5 m.
        /// </summary>
        public static readonly Unit Distance_Centimeters = new Unit(
            UnitId.Distance_Centimeters,
            UnitType.metric,
            UnitCategory.distance,
            "centimeters",
            "cm",
            (d) => d * 0.01,
            (d) => d * 100.0
        );
        /// <summary>
        /// Identity entry that fixes meters as the base for every distance unit.
        /// </summary>
        public static readonly Unit Distance_Meters = new Unit(
            UnitId.Distance_Meters,
            UnitType.metric,
            UnitCategory.distance,
            "meters",
            "m",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// Multiplies into the base, unlike the speed units below, which divide: 1.2 km becomes
        /// 1200 m.
        /// </summary>
        public static readonly Unit Distance_Kilometers = new Unit(
            UnitId.Distance_Kilometers,
            UnitType.metric,
            UnitCategory.distance,
            "kilometers",
            "km",
            (d) => d * 1000.0,
            (d) => d * 0.001
        );
        /// <summary>
        /// Uses 0.0254 into the base and 39.3701 out of it. These are not exact reciprocals (0.0254
        /// × 39.3701 ≈ 1.0000005), so a round trip through the base can differ from the input
        /// around the seventh significant digit.
        /// </summary>
        public static readonly Unit Distance_Inches = new Unit(
            UnitId.Distance_Inches,
            UnitType.english_global,
            UnitCategory.distance,
            "inches",
            "in",
            (d) => d * 0.0254,
            (d) => d * 39.3701
        );
        /// <summary>
        /// 10 ft × 0.3048 = 3.048 m, and 3.048 × 3.28084 gives 10.000000 ft back, to within
        /// rounding.
        /// </summary>
        public static readonly Unit Distance_Feet = new Unit(
            UnitId.Distance_Feet,
            UnitType.english_global,
            UnitCategory.distance,
            "feet",
            "ft",
            (d) => d * 0.3048,
            (d) => d * 3.28084
        );
        /// <summary>
        /// 0.9144 m per yard into the base and 1.09361 yards per meter out of it.
        /// </summary>
        public static readonly Unit Distance_Yards = new Unit(
            UnitId.Distance_Yards,
            UnitType.english_global,
            UnitCategory.distance,
            "yards",
            "yd",
            (d) => d * 0.9144,
            (d) => d * 1.09361
        );
        /// <summary>
        /// 1 mi becomes 1609.34 m; ConvertTo(1, Distance_Kilometers) then multiplies by 0.001 and
        /// gives 1.60934.
        /// </summary>
        public static readonly Unit Distance_Miles = new Unit(
            UnitId.Distance_Miles,
            UnitType.english_global,
            UnitCategory.distance,
            "miles",
            "mi",
            (d) => d * 1609.34,
            (d) => d * 0.000621371
        );
        /// <summary>
        /// The circumference base is revolutions per kilometer; this identity entry fixes it.
        /// </summary>
        public static readonly Unit Circumference_RevolutionsPerKilometer = new Unit(
            UnitId.Circumference_RevolutionsPerKilometer,
            UnitType.metric,
            UnitCategory.circumference,
            "revolutions per kilometer",
            "rev/km",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// Multiplied by 0.621371 to reach revolutions per kilometer, because a kilometer is the
        /// shorter distance and is covered in fewer turns: 1000 rev/mi gives 621.371 rev/km.
        /// ConvertFromBase multiplies by 1.60934 to go back.
        /// </summary>
        public static readonly Unit Circumference_RevolutionsPerMile = new Unit(
            UnitId.Circumference_RevolutionsPerMile,
            UnitType.english_global,
            UnitCategory.circumference,
            "revolutions per mile",
            "rev/mi",
            (d) => d * 0.621371,
            (d) => d * 1.60934
        );
        /// <summary>
        /// The speed base is meters per second, set by the identity entry Speed_MetersPerSecond.
        /// Each speed unit divides by how many of its units make one base unit, so 1000 mm/s
        /// becomes 1 m/s.
        /// </summary>
        public static readonly Unit Speed_MillimetersPerSecond = new Unit(
            UnitId.Speed_MillimetersPerSecond,
            UnitType.metric,
            UnitCategory.speed,
            "millimeters per second",
            "mm/s",
            (d) => d / 1000.0,
            (d) => d * 1000.0
        );
        /// <summary>
        /// 60000 is 1000 mm times 60 s, so 60000 mm/min becomes 1 m/s.
        /// </summary>
        public static readonly Unit Speed_MillimetersPerMinute = new Unit(
            UnitId.Speed_MillimetersPerMinute,
            UnitType.metric,
            UnitCategory.speed,
            "millimeters per minute",
            "mm/min",
            (d) => d / 60000.0,
            (d) => d * 60000.0
        );
        /// <summary>
        /// 3600000 is 1000 mm times 3600 s.
        /// </summary>
        public static readonly Unit Speed_MillimetersPerHour = new Unit(
            UnitId.Speed_MillimetersPerHour,
            UnitType.metric,
            UnitCategory.speed,
            "millimeters per hour",
            "mm/hr",
            (d) => d / 3600000.0,
            (d) => d * 3600000.0
        );
        /// <summary>
        /// 100 cm in a meter: 250 cm/s becomes 2.5 m/s.
        /// </summary>
        public static readonly Unit Speed_CentimetersPerSecond = new Unit(
            UnitId.Speed_CentimetersPerSecond,
            UnitType.metric,
            UnitCategory.speed,
            "centimeters per second",
            "cm/s",
            (d) => d / 100.0,
            (d) => d * 100.0
        );
        /// <summary>
        /// 6000 is 100 cm times 60 s.
        /// </summary>
        public static readonly Unit Speed_CentimetersPerMinute = new Unit(
            UnitId.Speed_CentimetersPerMinute,
            UnitType.metric,
            UnitCategory.speed,
            "centimeters per minute",
            "cm/min",
            (d) => d / 6000.0,
            (d) => d * 6000.0
        );
        /// <summary>
        /// 360000 is 100 cm times 3600 s.
        /// </summary>
        public static readonly Unit Speed_CentimetersPerHour = new Unit(
            UnitId.Speed_CentimetersPerHour,
            UnitType.metric,
            UnitCategory.speed,
            "centimeters per hour",
            "cm/hr",
            (d) => d / 360000.0,
            (d) => d * 360000.0
        );
        /// <summary>
        /// Identity entry that fixes meters per second as the speed base.
        /// </summary>
        public static readonly Unit Speed_MetersPerSecond = new Unit(
            UnitId.Speed_MetersPerSecond,
            UnitType.metric,
            UnitCategory.speed,
            "meters per second",
            "m/s",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// The literal 60 is an int, but d is a double, so the division is done in floating point:
        /// 90 m/min gives 1.5 m/s, not a truncated 1.
        /// </summary>
        public static readonly Unit Speed_MetersPerMinute = new Unit(
            UnitId.Speed_MetersPerMinute,
            UnitType.metric,
            UnitCategory.speed,
            "meters per minute",
            "m/min",
            (d) => d / 60,
            (d) => d * 60
        );
        /// <summary>
        /// 7200 m/hr divided by 3600 gives 2 m/s.
        /// </summary>
        public static readonly Unit Speed_MetersPerHour = new Unit(
            UnitId.Speed_MetersPerHour,
            UnitType.metric,
            UnitCategory.speed,
            "meters per hr",
            "m/hr",
            (d) => d / 3600,
            (d) => d * 3600
        );
        /// <summary>
        /// Dividing by 0.001 is the same as multiplying by 1000: 0.3 km/s becomes 300 m/s, and
        /// ConvertFromBase multiplies by 0.001 to return 0.3.
        /// </summary>
        public static readonly Unit Speed_KilometersPerSecond = new Unit(
            UnitId.Speed_KilometersPerSecond,
            UnitType.metric,
            UnitCategory.speed,
            "kilometers per second",
            "km/s",
            (d) => d / 0.001,
            (d) => d * 0.001
        );
        /// <summary>
        /// 1 / 0.06 ≈ 16.667, the number of m/s in one km/min (1000 m over 60 s).
        /// </summary>
        public static readonly Unit Speed_KilometersPerMinute = new Unit(
            UnitId.Speed_KilometersPerMinute,
            UnitType.metric,
            UnitCategory.speed,
            "kilometers per minute",
            "km/min",
            (d) => d / 0.06,
            (d) => d * 0.06
        );
        /// <summary>
        /// 90 km/h divided by 3.6 gives 25 m/s; 25 × 3.6 gives 90 back.
        /// </summary>
        public static readonly Unit Speed_KilometersPerHour = new Unit(
            UnitId.Speed_KilometersPerHour,
            UnitType.metric,
            UnitCategory.speed,
            "kilometers per hour",
            "km/h",
            (d) => d / 3.6,
            (d) => d * 3.6
        );
        /// <summary>
        /// 39.3701 inches per meter, so 39.3701 in/s becomes 1 m/s.
        /// </summary>
        public static readonly Unit Speed_InchesPerSecond = new Unit(
            UnitId.Speed_InchesPerSecond,
            UnitType.english_global,
            UnitCategory.speed,
            "inches per second",
            "in/s",
            (d) => d / 39.3701,
            (d) => d * 39.3701
        );
        /// <summary>
        /// 2362.2 is roughly 39.3701 × 60, the inches per minute in 1 m/s.
        /// </summary>
        public static readonly Unit Speed_InchesPerMinute = new Unit(
            UnitId.Speed_InchesPerMinute,
            UnitType.english_global,
            UnitCategory.speed,
            "inches per minute",
            "in/min",
            (d) => d / 2362.2,
            (d) => d * 2362.2
        );
        /// <summary>
        /// 141732 is roughly 39.3701 × 3600.
        /// </summary>
        public static readonly Unit Speed_InchesPerHour = new Unit(
            UnitId.Speed_InchesPerHour,
            UnitType.english_global,
            UnitCategory.speed,
            "inches per hour",
            "in/hr",
            (d) => d / 141732.0,
            (d) => d * 141732.0
        );
        /// <summary>
        /// 10 ft/s divided by 3.28084 gives about 3.048 m/s.
        /// </summary>
        public static readonly Unit Speed_FeetPerSecond = new Unit(
            UnitId.Speed_FeetPerSecond,
            UnitType.english_global,
            UnitCategory.speed,
            "feet per second",
            "ft/s",
            (d) => d / 3.28084,
            (d) => d * 3.28084
        );
        /// <summary>
        /// 196.85 is roughly 3.28084 × 60.
        /// </summary>
        public static readonly Unit Speed_FeetPerMinute = new Unit(
            UnitId.Speed_FeetPerMinute,
            UnitType.english_global,
            UnitCategory.speed,
            "feet per minute",
            "ft/min",
            (d) => d / 196.85,
            (d) => d * 196.85
        );
        /// <summary>
        /// 11811 is roughly 3.28084 × 3600; the int literal is promoted to double, as with the
        /// other integer factors here.
        /// </summary>
        public static readonly Unit Speed_FeetPerHour = new Unit(
            UnitId.Speed_FeetPerHour,
            UnitType.english_global,
            UnitCategory.speed,
            "feet per hour",
            "ft/hr",
            (d) => d / 11811,
            (d) => d * 11811
        );
        /// <summary>
        /// 1.09361 yards per meter.
        /// </summary>
        public static readonly Unit Speed_YardsPerSecond = new Unit(
            UnitId.Speed_YardsPerSecond,
            UnitType.english_global,
            UnitCategory.speed,
            "yards per second",
            "yd/s",
            (d) => d / 1.09361,
            (d) => d * 1.09361
        );
        /// <summary>
        /// About 1.09361 × 60 yards per minute in 1 m/s.
        /// </summary>
        public static readonly Unit Speed_YardsPerMinute = new Unit(
            UnitId.Speed_YardsPerMinute,
            UnitType.english_global,
            UnitCategory.speed,
            "yards per minute",
            "yd/min",
            (d) => d / 65.6168,
            (d) => d * 65.6168
        );
        /// <summary>
        /// About 1.09361 × 3600 yards per hour in 1 m/s.
        /// </summary>
        public static readonly Unit Speed_YardsPerHour = new Unit(
            UnitId.Speed_YardsPerHour,
            UnitType.english_global,
            UnitCategory.speed,
            "yards per hour",
            "yd/hr",
            (d) => d / 3937.01,
            (d) => d * 3937.01
        );
        /// <summary>
        /// Dividing by 0.000621371 makes 1 mi/s about 1609.34 m/s.
        /// </summary>
        public static readonly Unit Speed_MilesPerSecond = new Unit(
            UnitId.Speed_MilesPerSecond,
            UnitType.english_global,
            UnitCategory.speed,
            "miles per second",
            "mi/s",
            (d) => d / 0.000621371,
            (d) => d * 0.000621371
        );
        /// <summary>
        /// 0.0372823 is about 0.000621371 × 60.
        /// </summary>
        public static readonly Unit Speed_MilesPerMinute = new Unit(
            UnitId.Speed_MilesPerMinute,
            UnitType.english_global,
            UnitCategory.speed,
            "miles per minute",
            "mi/min",
            (d) => d / 0.0372823,
            (d) => d * 0.0372823
        );
        /// <summary>
        /// 2.23694 is about 0.000621371 × 3600, so 60 mph becomes about 26.82 m/s.
        /// </summary>
        public static readonly Unit Speed_MilesPerHour = new Unit(
            UnitId.Speed_MilesPerHour,
            UnitType.english_global,
            UnitCategory.speed,
            "miles per hour",
            "mph",
            (d) => d / 2.23694,
            (d) => d * 2.23694
        );
        /// <summary>
        /// 20 knots divided by 1.94384 is about 10.29 m/s. This unit is tagged universal rather
        /// than with a national system.
        /// </summary>
        public static readonly Unit Speed_Knots = new Unit(
            UnitId.Speed_Knots,
            UnitType.universal,
            UnitCategory.speed,
            "Nautical miles per hour",
            "knots",
            (d) => d / 1.94384,
            (d) => d * 1.94384
        );
        /// <summary>
        /// The lambda parameter is named Value instead of d, with the same meaning. 1 / 0.002938641
        /// ≈ 340.29, so 0.5 M becomes about 170.1 m/s.
        /// </summary>
        public static readonly Unit Speed_MachNumber = new Unit(
            UnitId.Speed_MachNumber,
            UnitType.universal,
            UnitCategory.speed,
            "Mach number (at std at)",
            "M",
            (Value) => Value / 0.002938641,
            (Value) => Value * 0.002938641
        );
        /// <summary>
        /// The rotational-speed base is revolutions per minute, set by the identity entry below.
        /// Unlike most categories in this file, this one multiplies on the way in: 2 rev/s × 60 =
        /// 120 rpm.
        /// </summary>
        public static readonly Unit RotationalSpeed_RevolutionsPerSecond = new Unit(
            UnitId.RotationalSpeed_RevolutionsPerSecond,
            UnitType.universal,
            UnitCategory.rotationalspeed,
            "revolutions per second",
            "rev/s",
            (d) => d * 60.0,
            (d) => d / 60.0
        );
        /// <summary>
        /// Identity entry that fixes rpm as the rotational-speed base.
        /// </summary>
        public static readonly Unit RotationalSpeed_RevolutionsPerMinute = new Unit(
            UnitId.RotationalSpeed_RevolutionsPerMinute,
            UnitType.universal,
            UnitCategory.rotationalspeed,
            "revolutions per minute",
            "rpm",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// 0.01666 is a truncated 1/60, so 3600 rev/hr becomes 59.976 rpm rather than 60.
        /// ConvertFromBase divides by the same constant, so the round trip still returns the input.
        /// </summary>
        public static readonly Unit RotationalSpeed_RevolutionsPerHour = new Unit(
            UnitId.RotationalSpeed_RevolutionsPerHour,
            UnitType.universal,
            UnitCategory.rotationalspeed,
            "revolutions per hour",
            "rev/hr",
            (d) => d * 0.01666,
            (d) => d / 0.01666
        );
        /// <summary>
        /// 360 degrees per revolution and 60 seconds per minute give the factor 6: 360 °/s becomes
        /// 60 rpm.
        /// </summary>
        public static readonly Unit RotationalSpeed_DegreesPerSecond = new Unit(
            UnitId.RotationalSpeed_DegreesPerSecond,
            UnitType.universal,
            UnitCategory.rotationalspeed,
            "degrees per second",
            "°/sec",
            (d) => d / 6.0,
            (d) => d * 6.0
        );
        /// <summary>
        /// 360 °/min is one revolution per minute.
        /// </summary>
        public static readonly Unit RotationalSpeed_DegreesPerMinute = new Unit(
            UnitId.RotationalSpeed_DegreesPerMinute,
            UnitType.universal,
            UnitCategory.rotationalspeed,
            "degrees per minute",
            "°/min",
            (d) => d / 360.0,
            (d) => d * 360.0
        );
        /// <summary>
        /// 21600 is 360 × 60.
        /// </summary>
        public static readonly Unit RotationalSpeed_DegreesPerHour = new Unit(
            UnitId.RotationalSpeed_DegreesPerHour,
            UnitType.universal,
            UnitCategory.rotationalspeed,
            "degrees per hour",
            "°/hr",
            (d) => d / 21600.0,
            (d) => d * 21600.0
        );
        /// <summary>
        /// 0.104719 is about 2π/60, so 1 rad/s becomes about 9.549 rpm.
        /// </summary>
        public static readonly Unit RotationalSpeed_RadiansPerSecond = new Unit(
            UnitId.RotationalSpeed_RadiansPerSecond,
            UnitType.universal,
            UnitCategory.rotationalspeed,
            "radians per second",
            "rad/sec",
            (d) => d / 0.104719,
            (d) => d * 0.104719
        );
        /// <summary>
        /// 6.2831 is about 2π: 6.2831 rad/min becomes 1 rpm.
        /// </summary>
        public static readonly Unit RotationalSpeed_RadiansPerMinute = new Unit(
            UnitId.RotationalSpeed_RadiansPerMinute,
            UnitType.universal,
            UnitCategory.rotationalspeed,
            "radians per minute",
            "rad/min",
            (d) => d / 6.2831,
            (d) => d * 6.2831
        );
        /// <summary>
        /// 376.9911 is about 2π × 60.
        /// </summary>
        public static readonly Unit RotationalSpeed_RadiansPerHour = new Unit(
            UnitId.RotationalSpeed_RadiansPerHour,
            UnitType.universal,
            UnitCategory.rotationalspeed,
            "radians per hour",
            "rad/hr",
            (d) => d / 376.9911,
            (d) => d * 376.9911
        );
        /// <summary>
        /// 400 gradians per revolution: 400 grad/s becomes about 60.0006 rpm, because 6.6666 is a
        /// truncated 400/60.
        /// </summary>
        public static readonly Unit RotationalSpeed_GradiansPerSecond = new Unit(
            UnitId.RotationalSpeed_GradiansPerSecond,
            UnitType.universal,
            UnitCategory.rotationalspeed,
            "gradians per second",
            "grad/sec",
            (d) => d / 6.6666,
            (d) => d * 6.6666
        );
        /// <summary>
        /// 400 grad/min is exactly one revolution per minute.
        /// </summary>
        public static readonly Unit RotationalSpeed_GradiansPerMinute = new Unit(
            UnitId.RotationalSpeed_GradiansPerMinute,
            UnitType.universal,
            UnitCategory.rotationalspeed,
            "gradians per minute",
            "grad/min",
            (d) => d / 400,
            (d) => d * 400
        );
        /// <summary>
        /// 24000 is 400 × 60.
        /// </summary>
        public static readonly Unit RotationalSpeed_GradiansPerHour = new Unit(
            UnitId.RotationalSpeed_GradiansPerHour,
            UnitType.universal,
            UnitCategory.rotationalspeed,
            "gradians per hour",
            "grad/hr",
            (d) => d / 24000,
            (d) => d * 24000
        );
        /// <summary>
        /// The angle base is degrees; this identity entry fixes it.
        /// </summary>
        public static readonly Unit Angle_Degrees = new Unit(
            UnitId.Angle_Degrees,
            UnitType.universal,
            UnitCategory.angle,
            "degrees",
            "°",
            (Value) => Value,
            (Value) => Value
        );
        /// <summary>
        /// 0.017453 is about π/180, so π rad becomes about 180.003 degrees.
        /// </summary>
        public static readonly Unit Angle_Radians = new Unit(
            UnitId.Angle_Radians,
            UnitType.universal,
            UnitCategory.angle,
            "radians",
            "rad",
            (Value) => Value / 0.017453,
            (Value) => Value * 0.017453
        );
        /// <summary>
        /// Evaluated left to right as (Value × 360.0) / 400.0, so 100 grad becomes 90 degrees, and
        /// ConvertFromBase turns 90 degrees back into 100.
        /// </summary>
        public static readonly Unit Angle_Gradians = new Unit(
            UnitId.Angle_Gradians,
            UnitType.universal,
            UnitCategory.angle,
            "gradians",
            "grad",
            (Value) => Value * 360.0 / 400.0,
            (Value) => Value * 400.0 / 360.0
        );
        /// <summary>
        /// 90 arcmin divided by 60 gives 1.5 degrees.
        /// </summary>
        public static readonly Unit Angle_Minutes = new Unit(
            UnitId.Angle_Minutes,
            UnitType.universal,
            UnitCategory.angle,
            "minutes of arc",
            "arcmin",
            (d) => d / 60.0,
            (d) => d * 60.0
        );
        /// <summary>
        /// 3600 arcseconds make one degree.
        /// </summary>
        public static readonly Unit Angle_Seconds = new Unit(
            UnitId.Angle_Seconds,
            UnitType.universal,
            UnitCategory.angle,
            "seconds of arc",
            "arcsec",
            (d) => d / 3600.0,
            (d) => d * 3600.0
        );
        /// <summary>
        /// The acceleration base is standard gravity, since Acceleration_Gravity is the identity
        /// entry, so m/s² values are divided by 9.80665: 19.6133 m/s² gives 2 g.
        /// </summary>
        public static readonly Unit Acceleration_MetersPerSecondPersecond = new Unit(
            UnitId.Acceleration_MetersPerSecondPersecond,
            UnitType.metric,
            UnitCategory.acceleration,
            "meters per second per second",
            "m/sec²",
            (Value) => Value / 9.80665,
            (Value) => Value * 9.80665
        );
        /// <summary>
        /// 32.174 ft/s² becomes 1 g; converting that 1 g to m/s² then gives 9.80665.
        /// </summary>
        public static readonly Unit Acceleration_FeetPerSecondPersecond = new Unit(
            UnitId.Acceleration_FeetPerSecondPersecond,
            UnitType.english_global,
            UnitCategory.acceleration,
            "feet per second per second",
            "ft/sec²",
            (Value) => Value / 32.174,
            (Value) => Value * 32.174
        );
        /// <summary>
        /// Identity entry that fixes g as the acceleration base.
        /// </summary>
        public static readonly Unit Acceleration_Gravity = new Unit(
            UnitId.Acceleration_Gravity,
            UnitType.universal,
            UnitCategory.acceleration,
            "standard gravity",
            "g",
            (Value) => Value,
            (Value) => Value
        );
        /// <summary>
        /// The temperature base is degrees Celsius. Fahrenheit and Kelvin use offsets, not just
        /// factors, so these delegates convert absolute readings only; a difference passed through
        /// them picks up the offset too, so a 10 K difference would become −263.15.
        /// </summary>
        public static readonly Unit Temperature_DegreesCelsius = new Unit(
            UnitId.Temperature_DegreesCelsius,
            UnitType.metric,
            UnitCategory.temperature,
            "degrees Celsius",
            "°C",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// The parentheses make the offset apply before the scaling: 212 °F gives (212 − 32) / 1.8
        /// = 100 °C, and 100 × 1.8 + 32 gives 212 back.
        /// </summary>
        public static readonly Unit Temperature_DegreesFahrenheit = new Unit(
            UnitId.Temperature_DegreesFahrenheit,
            UnitType.english_global,
            UnitCategory.temperature,
            "degrees Fahrenheit",
            "°F",
            (d) => (d - 32.0) / 1.8,
            (d) => d * 1.8 + 32.0
        );
        /// <summary>
        /// 300 K becomes 26.85 °C; ConvertTo(212 °F, Kelvin) goes 212 → 100 °C → 373.15 K.
        /// </summary>
        public static readonly Unit Temperature_DegreesKelvin = new Unit(
            UnitId.Temperature_DegreesKelvin,
            UnitType.universal,
            UnitCategory.temperature,
            "Kelvin",
            "K",
            (d) => d - 273.15,
            (d) => d + 273.15
        );
        /// <summary>
        /// The pressure base is bar, set by the identity entry Pressure_Bar. 1013.25 mbar divided
        /// by 1000 gives 1.01325 bar.
        /// </summary>
        public static readonly Unit Pressure_Millibar = new Unit(
            UnitId.Pressure_Millibar,
            UnitType.metric,
            UnitCategory.pressure,
            "millibar",
            "mbar",
            (Value) => Value / 1000,
            (Value) => Value * 1000
        );
        /// <summary>
        /// Identity entry that fixes bar as the pressure base.
        /// </summary>
        public static readonly Unit Pressure_Bar = new Unit(
            UnitId.Pressure_Bar,
            UnitType.metric,
            UnitCategory.pressure,
            "bar",
            "bar",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// 760 mmHg divided by 750.0617 gives about 1.01325 bar.
        /// </summary>
        public static readonly Unit Pressure_MillimetersOfMercury = new Unit(
            UnitId.Pressure_MillimetersOfMercury,
            UnitType.metric,
            UnitCategory.pressure,
            "millimeters of mercury",
            "mmHg",
            (Value) => Value / 750.0617,
            (Value) => Value * 750.0617
        );
        /// <summary>
        /// 10197.162 mm of water column make one bar.
        /// </summary>
        public static readonly Unit Pressure_MillimetersOfWater = new Unit(
            UnitId.Pressure_MillimetersOfWater,
            UnitType.metric,
            UnitCategory.pressure,
            "millimeters of water",
            "mmH²O",
            (Value) => Value / 10197.162,
            (Value) => Value * 10197.162
        );
        /// <summary>
        /// 29.92 inHg divided by 29.53 gives about 1.0132 bar.
        /// </summary>
        public static readonly Unit Pressure_InchesOfMercury = new Unit(
            UnitId.Pressure_InchesOfMercury,
            UnitType.english_global,
            UnitCategory.pressure,
            "inches of mercury",
            "inHg",
            (Value) => Value / 29.53,
            (Value) => Value * 29.53
        );
        /// <summary>
        /// 401.865 inches of water make one bar.
        /// </summary>
        public static readonly Unit Pressure_InchesOfWater = new Unit(
            UnitId.Pressure_InchesOfWater,
            UnitType.english_global,
            UnitCategory.pressure,
            "inches of water",
            "inH²O",
            (Value) => Value / 401.865,
            (Value) => Value * 401.865
        );
        /// <summary>
        /// 101325 Pa divided by 100000 gives 1.01325 bar.
        /// </summary>
        public static readonly Unit Pressure_Pascals = new Unit(
            UnitId.Pressure_Pascals,
            UnitType.metric,
            UnitCategory.pressure,
            "Pascals",
            "Pa",
            (Value) => Value / 100000.0,
            (Value) => Value * 100000.0
        );
        /// <summary>
        /// Uses the same factor as Pressure_Millibar, so converting between hPa and mbar returns
        /// the number unchanged.
        /// </summary>
        public static readonly Unit Pressure_HectoPascals = new Unit(
            UnitId.Pressure_HectoPascals,
            UnitType.metric,
            UnitCategory.pressure,
            "Hectopascals",
            "hPa",
            (Value) => Value / 1000.0,
            (Value) => Value * 1000.0
        );
        /// <summary>
        /// 250 kPa divided by 100 gives 2.5 bar.
        /// </summary>
        public static readonly Unit Pressure_KiloPascals = new Unit(
            UnitId.Pressure_KiloPascals,
            UnitType.metric,
            UnitCategory.pressure,
            "Kilopascals",
            "kPa",
            (Value) => Value / 100.0,
            (Value) => Value * 100.0
        );
        /// <summary>
        /// Dividing by 0.1 multiplies by 10: 0.5 MPa becomes 5 bar.
        /// </summary>
        public static readonly Unit Pressure_MegaPascals = new Unit(
            UnitId.Pressure_MegaPascals,
            UnitType.metric,
            UnitCategory.pressure,
            "Megapascals",
            "MPa",
            (Value) => Value / 0.1,
            (Value) => Value * 0.1
        );
        /// <summary>
        /// 1.01972 kg/cm² make one bar.
        /// </summary>
        public static readonly Unit Pressure_KilogramsPerSquareCentimeter = new Unit(
            UnitId.Pressure_KilogramsPerSquareCentimeter,
            UnitType.metric,
            UnitCategory.pressure,
            "Kilograms per square centimeter",
            "kg/cm²",
            (Value) => Value / 1.01972,
            (Value) => Value * 1.01972
        );
        /// <summary>
        /// Same factor as Pressure_Pascals, so N/m² and Pa convert one-to-one.
        /// </summary>
        public static readonly Unit Pressure_NewtonsPerSquareMeter = new Unit(
            UnitId.Pressure_NewtonsPerSquareMeter,
            UnitType.metric,
            UnitCategory.pressure,
            "Newtons per square meter",
            "N/m²",
            (Value) => Value / 100000.0,
            (Value) => Value * 100000.0
        );
        /// <summary>
        /// 30 psi divided by 14.5038 gives about 2.068 bar.
        /// </summary>
        public static readonly Unit Pressure_PoundsPerSquareInch = new Unit(
            UnitId.Pressure_PoundsPerSquareInch,
            UnitType.english_global,
            UnitCategory.pressure,
            "Pounds per square inch",
            "psi",
            (Value) => Value / 14.5038,
            (Value) => Value * 14.5038
        );
        /// <summary>
        /// The area base is square meters, since Area_SquareMeters is the identity entry. 1.0E+06
        /// mm² make 1 m², so 250000 mm² gives 0.25.
        /// </summary>
        public static readonly Unit Area_SquareMillimeters = new Unit(
            UnitId.Area_SquareMillimeters,
            UnitType.metric,
            UnitCategory.area,
            "Square millimeters",
            "mm²",
            (Value) => Value / 1.0E+06,
            (Value) => Value * 1.0E+06
        );
        /// <summary>
        /// Identity entry that fixes square meters as the area base.
        /// </summary>
        public static readonly Unit Area_SquareMeters = new Unit(
            UnitId.Area_SquareMeters,
            UnitType.metric,
            UnitCategory.area,
            "Square meters",
            "m²",
            (Value) => Value,
            (Value) => Value
        );
        /// <summary>
        /// 10000 cm² per m²: 5000 cm² becomes 0.5 m².
        /// </summary>
        public static readonly Unit Area_SquareCentimeters = new Unit(
            UnitId.Area_SquareCentimeters,
            UnitType.metric,
            UnitCategory.area,
            "Square centimeters",
            "cm²",
            (Value) => Value / 10000.0,
            (Value) => Value * 10000.0
        );
        /// <summary>
        /// Dividing by 1.0E-06 multiplies by a million: 2 km² becomes 2,000,000 m².
        /// </summary>
        public static readonly Unit Area_SquareKilometers = new Unit(
            UnitId.Area_SquareKilometers,
            UnitType.metric,
            UnitCategory.area,
            "Square kilometers",
            "km²",
            (Value) => Value / 1.0E-06,
            (Value) => Value * 1.0E-06
        );
        /// <summary>
        /// The int 1550 is promoted to double, so 775 in² becomes 0.5 m².
        /// </summary>
        public static readonly Unit Area_SquareInches = new Unit(
            UnitId.Area_SquareInches,
            UnitType.english_global,
            UnitCategory.area,
            "Square inches",
            "in²",
            (Value) => Value / 1550,
            (Value) => Value * 1550
        );
        /// <summary>
        /// 100 ft² divided by 10.7639 gives about 9.29 m².
        /// </summary>
        public static readonly Unit Area_SquareFeet = new Unit(
            UnitId.Area_SquareFeet,
            UnitType.english_global,
            UnitCategory.area,
            "Square feet",
            "ft²",
            (Value) => Value / 10.7639,
            (Value) => Value * 10.7639
        );
        /// <summary>
        /// 1.19599 square yards per square meter.
        /// </summary>
        public static readonly Unit Area_SquareYards = new Unit(
            UnitId.Area_SquareYards,
            UnitType.english_global,
            UnitCategory.area,
            "Square yards",
            "yd²",
            (Value) => Value / 1.19599,
            (Value) => Value * 1.19599
        );
        /// <summary>
        /// Dividing by 3.86102E-07 makes one square mile about 2.59 million m².
        /// </summary>
        public static readonly Unit Area_SquareMiles = new Unit(
            UnitId.Area_SquareMiles,
            UnitType.english_global,
            UnitCategory.area,
            "Square miles",
            "mi²",
            (Value) => Value / 3.86102E-07,
            (Value) => Value * 3.86102E-07
        );
        /// <summary>
        /// Dividing by 0.000247105 makes one acre about 4046.86 m².
        /// </summary>
        public static readonly Unit Area_Acres = new Unit(
            UnitId.Area_Acres,
            UnitType.english_global,
            UnitCategory.area,
            "Acres",
            "ac",
            (Value) => Value / 0.000247105,
            (Value) => Value * 0.000247105
        );
        /// <summary>
        /// The volume base is liters, not cubic meters: Volume_Liters is the identity entry, and
        /// cubic meters are divided by 1.0E-03, that is, multiplied by 1000. A million cubic
        /// millimeters therefore make 1 base liter.
        /// </summary>
        public static readonly Unit Volume_CubicMillimeters = new Unit(
            UnitId.Volume_CubicMillimeters,
            UnitType.metric,
            UnitCategory.volume,
            "Cubic millimeters",
            "mm³",
            (Value) => Value / 1.0E+06,
            (Value) => Value * 1.0E+06
        );
        /// <summary>
        /// Same factor as Volume_Milliliters, so cm³ and ml convert one-to-one.
        /// </summary>
        public static readonly Unit Volume_CubicCentimeters = new Unit(
            UnitId.Volume_CubicCentimeters,
            UnitType.metric,
            UnitCategory.volume,
            "Cubic centimeters",
            "cm³",
            (Value) => Value / 1000.0,
            (Value) => Value * 1000.0
        );
        /// <summary>
        /// 1.5 m³ becomes 1500 L; ConvertFromBase multiplies by 1.0E-03 to return 1.5.
        /// </summary>
        public static readonly Unit Volume_CubicMeters = new Unit(
            UnitId.Volume_CubicMeters,
            UnitType.metric,
            UnitCategory.volume,
            "Cubic meters",
            "m³",
            (Value) => Value / 1.0E-03,
            (Value) => Value * 1.0E-03
        );
        /// <summary>
        /// Dividing by 1.0E-12 makes each cubic kilometer 1e12 liters, so large inputs produce very
        /// large base values.
        /// </summary>
        public static readonly Unit Volume_CubicKilometers = new Unit(
            UnitId.Volume_CubicKilometers,
            UnitType.metric,
            UnitCategory.volume,
            "Cubic kilometers",
            "km³",
            (Value) => Value / 1.0E-12,
            (Value) => Value * 1.0E-12
        );
        /// <summary>
        /// 1000 ml per liter.
        /// </summary>
        public static readonly Unit Volume_Milliliters = new Unit(
            UnitId.Volume_Milliliters,
            UnitType.metric,
            UnitCategory.volume,
            "Milliliters",
            "ml",
            (Value) => Value / 1000,
            (Value) => Value * 1000
        );
        /// <summary>
        /// Identity entry that fixes liters as the volume base.
        /// </summary>
        public static readonly Unit Volume_Liters = new Unit(
            UnitId.Volume_Liters,
            UnitType.metric,
            UnitCategory.volume,
            "Liters",
            "l",
            (Value) => Value,
            (Value) => Value
        );
        /// <summary>
        /// 61.0237 in³ make one liter.
        /// </summary>
        public static readonly Unit Volume_CubicInches = new Unit(
            UnitId.Volume_CubicInches,
            UnitType.english_global,
            UnitCategory.volume,
            "Cubic inches",
            "in³",
            (Value) => Value / 61.0237,
            (Value) => Value * 61.0237
        );
        /// <summary>
        /// Dividing by 0.0353147 makes one cubic foot about 28.317 L.
        /// </summary>
        public static readonly Unit Volume_CubicFeet = new Unit(
            UnitId.Volume_CubicFeet,
            UnitType.english_global,
            UnitCategory.volume,
            "Cubic feet",
            "ft³",
            (Value) => Value / 0.0353147,
            (Value) => Value * 0.0353147
        );
        /// <summary>
        /// 0.00130795 cubic yards per liter.
        /// </summary>
        public static readonly Unit Volume_CubicYards = new Unit(
            UnitId.Volume_CubicYards,
            UnitType.english_global,
            UnitCategory.volume,
            "Cubic yards",
            "yd³",
            (Value) => Value / 0.00130795,
            (Value) => Value * 0.00130795
        );
        /// <summary>
        /// 2.39913E-13 cubic miles per liter.
        /// </summary>
        public static readonly Unit Volume_CubicMiles = new Unit(
            UnitId.Volume_CubicMiles,
            UnitType.english_global,
            UnitCategory.volume,
            "Cubic miles",
            "mi³",
            (Value) => Value / 2.39913E-13,
            (Value) => Value * 2.39913E-13
        );
        /// <summary>
        /// US and UK fluid ounces share the ShortString 'floz'; they are told apart by Id, UnitType
        /// and LongString. 33.814 US fl oz make one liter.
        /// </summary>
        public static readonly Unit Volume_FluidOuncesUS = new Unit(
            UnitId.Volume_FluidOuncesUS,
            UnitType.english_us,
            UnitCategory.volume,
            "Fluid ounces (US)",
            "floz",
            (Value) => Value / 33.814,
            (Value) => Value * 33.814
        );
        /// <summary>
        /// 35.1951 UK fl oz make one liter, so the same fluid-ounce count means a smaller volume
        /// than in the US unit.
        /// </summary>
        public static readonly Unit Volume_FluidOuncesUK = new Unit(
            UnitId.Volume_FluidOuncesUK,
            UnitType.english_uk,
            UnitCategory.volume,
            "Fluid ounces (UK)",
            "floz",
            (Value) => Value / 35.1951,
            (Value) => Value * 35.1951
        );
        /// <summary>
        /// 2.11338 US pints per liter.
        /// </summary>
        public static readonly Unit Volume_PintsUS = new Unit(
            UnitId.Volume_PintsUS,
            UnitType.english_us,
            UnitCategory.volume,
            "Pints (US)",
            "pt",
            (Value) => Value / 2.11338,
            (Value) => Value * 2.11338
        );
        /// <summary>
        /// 1.75975 UK pints per liter.
        /// </summary>
        public static readonly Unit Volume_PintsUK = new Unit(
            UnitId.Volume_PintsUK,
            UnitType.english_uk,
            UnitCategory.volume,
            "Pints (UK)",
            "pt",
            (Value) => Value / 1.75975,
            (Value) => Value * 1.75975
        );
        /// <summary>
        /// 1.05669 US quarts per liter.
        /// </summary>
        public static readonly Unit Volume_QuartsUS = new Unit(
            UnitId.Volume_QuartsUS,
            UnitType.english_us,
            UnitCategory.volume,
            "Quarts (US)",
            "qt",
            (Value) => Value / 1.05669,
            (Value) => Value * 1.05669
        );
        /// <summary>
        /// 0.879877 UK quarts per liter.
        /// </summary>
        public static readonly Unit Volume_QuartsUK = new Unit(
            UnitId.Volume_QuartsUK,
            UnitType.english_uk,
            UnitCategory.volume,
            "Quarts (UK)",
            "qt",
            (Value) => Value / 0.879877,
            (Value) => Value * 0.879877
        );
        /// <summary>
        /// 10 US gallons divided by 0.264172 gives about 37.85 L.
        /// </summary>
        public static readonly Unit Volume_GallonsUS = new Unit(
            UnitId.Volume_GallonsUS,
            UnitType.english_us,
            UnitCategory.volume,
            "Gallons (US)",
            "gal",
            (Value) => Value / 0.264172,
            (Value) => Value * 0.264172
        );
        /// <summary>
        /// Dividing by 0.219969 makes one UK gallon about 4.546 L.
        /// </summary>
        public static readonly Unit Volume_GallonsUK = new Unit(
            UnitId.Volume_GallonsUK,
            UnitType.english_uk,
            UnitCategory.volume,
            "Gallons (UK)",
            "gal",
            (Value) => Value / 0.219969,
            (Value) => Value * 0.219969
        );
        /// <summary>
        /// The weight/mass base is kilograms, since WeightOrMass_Kilograms is the identity entry;
        /// milligrams divide by 1,000,000.
        /// </summary>
        public static readonly Unit WeightOrMass_Milligrams = new Unit(
            UnitId.WeightOrMass_Milligrams,
            UnitType.metric,
            UnitCategory.weightormass,
            "Milligrams",
            "mg",
            (Value) => Value / 1000000.0,
            (Value) => Value * 1000000.0
        );
        /// <summary>
        /// 1000 g per kg: 2500 g becomes 2.5 kg.
        /// </summary>
        public static readonly Unit WeightOrMass_Grams = new Unit(
            UnitId.WeightOrMass_Grams,
            UnitType.metric,
            UnitCategory.weightormass,
            "Grams",
            "g",
            (Value) => Value / 1000.0,
            (Value) => Value * 1000.0
        );
        /// <summary>
        /// Identity entry that fixes kilograms as the mass base.
        /// </summary>
        public static readonly Unit WeightOrMass_Kilograms = new Unit(
            UnitId.WeightOrMass_Kilograms,
            UnitType.metric,
            UnitCategory.weightormass,
            "Kilograms",
            "kg",
            (Value) => Value,
            (Value) => Value
        );
        /// <summary>
        /// Dividing by 0.001 multiplies by 1000; tagged universal even though it is a metric unit.
        /// </summary>
        public static readonly Unit WeightOrMass_MetricTons = new Unit(
            UnitId.WeightOrMass_MetricTons,
            UnitType.universal,
            UnitCategory.weightormass,
            "Metric tons",
            "t",
            (Value) => Value / 0.001,
            (Value) => Value * 0.001
        );
        /// <summary>
        /// 35.274 oz per kilogram.
        /// </summary>
        public static readonly Unit WeightOrMass_Ounces = new Unit(
            UnitId.WeightOrMass_Ounces,
            UnitType.english_global,
            UnitCategory.weightormass,
            "Ounces",
            "oz",
            (Value) => Value / 35.274,
            (Value) => Value * 35.274
        );
        /// <summary>
        /// 150 lb divided by 2.20462 gives about 68.04 kg.
        /// </summary>
        public static readonly Unit WeightOrMass_Pounds = new Unit(
            UnitId.WeightOrMass_Pounds,
            UnitType.english_global,
            UnitCategory.weightormass,
            "Pounds",
            "lbs",
            (Value) => Value / 2.20462,
            (Value) => Value * 2.20462
        );
        /// <summary>
        /// Dividing by 0.00110231 makes one short ton about 907.19 kg.
        /// </summary>
        public static readonly Unit WeightOrMass_TonsUS = new Unit(
            UnitId.WeightOrMass_TonsUS,
            UnitType.english_us,
            UnitCategory.weightormass,
            "Short tons (US)",
            "t",
            (Value) => Value / 0.00110231,
            (Value) => Value * 0.00110231
        );
        /// <summary>
        /// Dividing by 0.000984207 makes one long ton about 1016.05 kg.
        /// </summary>
        public static readonly Unit WeightOrMass_TonsUK = new Unit(
            UnitId.WeightOrMass_TonsUK,
            UnitType.english_uk,
            UnitCategory.weightormass,
            "Long tons (UK)",
            "t",
            (Value) => Value / 0.000984207,
            (Value) => Value * 0.000984207
        );
        /// <summary>
        /// 32.1507 troy ounces per kilogram.
        /// </summary>
        public static readonly Unit WeightOrMass_TroyOunces = new Unit(
            UnitId.WeightOrMass_TroyOunces,
            UnitType.universal,
            UnitCategory.weightormass,
            "Troy ounces",
            "oz t",
            (Value) => Value / 32.1507,
            (Value) => Value * 32.1507
        );
        /// <summary>
        /// 12 troy ounces go to 12 / 32.1507 ≈ 0.37324 kg; ConvertFromBase for this unit gives
        /// 0.37324 × 2.67922888072 ≈ 1.0000 troy pound.
        /// </summary>
        public static readonly Unit WeightOrMass_TroyPounds = new Unit(
            UnitId.WeightOrMass_TroyPounds,
            UnitType.universal,
            UnitCategory.weightormass,
            "Troy pounds",
            "lbs t",
            (Value) => Value / 2.67922888072,
            (Value) => Value * 2.67922888072
        );
        /// <summary>
        /// The torque base is newton meters; this identity entry fixes it.
        /// </summary>
        public static readonly Unit Torque_NewtonMeters = new Unit(
            UnitId.Torque_NewtonMeters,
            UnitType.metric,
            UnitCategory.torque,
            "Newton meters",
            "N·m",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// 100 N·cm per N·m.
        /// </summary>
        public static readonly Unit Torque_NewtonCentimeters = new Unit(
            UnitId.Torque_NewtonCentimeters,
            UnitType.metric,
            UnitCategory.torque,
            "Newton centimeters",
            "N·cm",
            (d) => d / 100.0,
            (d) => d * 100.0
        );
        /// <summary>
        /// 101.9716 gram-force meters per newton meter.
        /// </summary>
        public static readonly Unit Torque_GramMeters = new Unit(
            UnitId.Torque_GramMeters,
            UnitType.metric,
            UnitCategory.torque,
            "Gram-force meters",
            "gf·m",
            (d) => d / 101.9716,
            (d) => d * 101.9716
        );
        /// <summary>
        /// 10197.1621 gram-force centimeters per newton meter.
        /// </summary>
        public static readonly Unit Torque_GramCentimeters = new Unit(
            UnitId.Torque_GramCentimeters,
            UnitType.metric,
            UnitCategory.torque,
            "Gram-force centimeters",
            "gf·cm",
            (d) => d / 10197.1621,
            (d) => d * 10197.1621
        );
        /// <summary>
        /// Dividing by 0.10197162 multiplies by about 9.80665: 10 kgf·m becomes about 98.07 N·m.
        /// </summary>
        public static readonly Unit Torque_KilogramMeters = new Unit(
            UnitId.Torque_KilogramMeters,
            UnitType.metric,
            UnitCategory.torque,
            "Kilogram-force meters",
            "kgf·m",
            (d) => d / 0.10197162,
            (d) => d * 0.10197162
        );
        /// <summary>
        /// 10.197162 kgf·cm per newton meter.
        /// </summary>
        public static readonly Unit Torque_KilogramCentimeters = new Unit(
            UnitId.Torque_KilogramCentimeters,
            UnitType.metric,
            UnitCategory.torque,
            "Kilogram-force centimeters",
            "kgf·cm",
            (d) => d / 10.197162,
            (d) => d * 10.197162
        );
        /// <summary>
        /// 100 lb·ft divided by 0.73756 gives about 135.58 N·m.
        /// </summary>
        public static readonly Unit Torque_PoundFeet = new Unit(
            UnitId.Torque_PoundFeet,
            UnitType.english_global,
            UnitCategory.torque,
            "Pound feet",
            "lb·ft",
            (d) => d / 0.73756,
            (d) => d * 0.73756
        );
        /// <summary>
        /// 12 lb·in gives about 1.35582 N·m, and converting that to Torque_PoundFeet gives about
        /// 0.99999 lb·ft.
        /// </summary>
        public static readonly Unit Torque_PoundInches = new Unit(
            UnitId.Torque_PoundInches,
            UnitType.english_global,
            UnitCategory.torque,
            "Pound inches",
            "lb·in",
            (d) => d / 8.850745,
            (d) => d * 8.850745
        );
        /// <summary>
        /// 141.6119 oz·in per newton meter.
        /// </summary>
        public static readonly Unit Torque_OunceInches = new Unit(
            UnitId.Torque_OunceInches,
            UnitType.english_global,
            UnitCategory.torque,
            "Ounce inches",
            "oz·in",
            (d) => d / 141.6119,
            (d) => d * 141.6119
        );
        /// <summary>
        /// The energy base is joules; this identity entry fixes it.
        /// </summary>
        public static readonly Unit EnergyOrWork_Joules = new Unit(
            UnitId.EnergyOrWork_Joules,
            UnitType.metric,
            UnitCategory.energyorwork,
            "Joules",
            "J",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// Dividing by 0.001 multiplies by 1000: 2.5 kJ becomes 2500 J.
        /// </summary>
        public static readonly Unit EnergyOrWork_Kilojoules = new Unit(
            UnitId.EnergyOrWork_Kilojoules,
            UnitType.metric,
            UnitCategory.energyorwork,
            "Kilojoules",
            "kJ",
            (d) => d / 0.001,
            (d) => d * 0.001
        );
        /// <summary>
        /// Dividing by 0.000001 multiplies by a million.
        /// </summary>
        public static readonly Unit EnergyOrWork_Megajoules = new Unit(
            UnitId.EnergyOrWork_Megajoules,
            UnitType.metric,
            UnitCategory.energyorwork,
            "Megajoules",
            "MJ",
            (d) => d / 0.000001,
            (d) => d * 0.000001
        );
        /// <summary>
        /// Dividing by 0.000947817 makes one BTU about 1055.06 J; tagged english_uk.
        /// </summary>
        public static readonly Unit EnergyOrWork_BritishThermalUnits = new Unit(
            UnitId.EnergyOrWork_BritishThermalUnits,
            UnitType.english_uk,
            UnitCategory.energyorwork,
            "British Thermal Units",
            "BTU",
            (d) => d / 0.000947817,
            (d) => d * 0.000947817
        );
        /// <summary>
        /// Dividing by 0.238902 makes one calorie about 4.1858 J.
        /// </summary>
        public static readonly Unit EnergyOrWork_Calories = new Unit(
            UnitId.EnergyOrWork_Calories,
            UnitType.universal,
            UnitCategory.energyorwork,
            "Calories",
            "cal",
            (d) => d / 0.238902,
            (d) => d * 0.238902
        );
        /// <summary>
        /// Dividing by 0.737562 makes one foot-pound about 1.3558 J. This is an energy unit and
        /// cannot be converted with the pound-foot torque unit, which sits in another category.
        /// </summary>
        public static readonly Unit EnergyOrWork_FootPounds = new Unit(
            UnitId.EnergyOrWork_FootPounds,
            UnitType.english_global,
            UnitCategory.energyorwork,
            "Foot pounds",
            "ft·lb",
            (d) => d / 0.737562,
            (d) => d * 0.737562
        );
        /// <summary>
        /// 8.850746 in·lb per joule.
        /// </summary>
        public static readonly Unit EnergyOrWork_InchPounds = new Unit(
            UnitId.EnergyOrWork_InchPounds,
            UnitType.english_global,
            UnitCategory.energyorwork,
            "Inch pounds",
            "in·lb",
            (d) => d / 8.850746,
            (d) => d * 8.850746
        );
        /// <summary>
        /// One meter kilogram-force becomes about 9.80665 J.
        /// </summary>
        public static readonly Unit EnergyOrWork_MeterKilograms = new Unit(
            UnitId.EnergyOrWork_MeterKilograms,
            UnitType.metric,
            UnitCategory.energyorwork,
            "Meter kilograms",
            "m·kgf",
            (d) => d / 0.10197162,
            (d) => d * 0.10197162
        );
        /// <summary>
        /// Identity, so watt seconds and joules convert one-to-one.
        /// </summary>
        public static readonly Unit EnergyOrWork_WattSeconds = new Unit(
            UnitId.EnergyOrWork_WattSeconds,
            UnitType.universal,
            UnitCategory.energyorwork,
            "Watt seconds",
            "W·s",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// Dividing by 0.0002777 makes one watt hour about 3601 J. ConvertFromBase multiplies by
        /// the same constant, so the round trip returns the input.
        /// </summary>
        public static readonly Unit EnergyOrWork_WattHours = new Unit(
            UnitId.EnergyOrWork_WattHours,
            UnitType.universal,
            UnitCategory.energyorwork,
            "Watt hours",
            "W·h",
            (d) => d / 0.0002777,
            (d) => d * 0.0002777
        );
        /// <summary>
        /// Dividing by 0.00000027778 makes one kilowatt hour about 3,599,971 J.
        /// </summary>
        public static readonly Unit EnergyOrWork_KilowattHours = new Unit(
            UnitId.EnergyOrWork_KilowattHours,
            UnitType.universal,
            UnitCategory.energyorwork,
            "Kilowatt hours",
            "kW·h",
            (d) => d / 0.00000027778,
            (d) => d * 0.00000027778
        );
        /// <summary>
        /// The power base is watts; this identity entry fixes it.
        /// </summary>
        public static readonly Unit Power_Watts = new Unit(
            UnitId.Power_Watts,
            UnitType.metric,
            UnitCategory.power,
            "Watts",
            "W",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// Dividing by 0.001 multiplies by 1000.
        /// </summary>
        public static readonly Unit Power_Kilowatts = new Unit(
            UnitId.Power_Kilowatts,
            UnitType.metric,
            UnitCategory.power,
            "Kilowatts",
            "kW",
            (d) => d / 0.001,
            (d) => d * 0.001
        );
        /// <summary>
        /// Dividing by 0.000001 multiplies by a million.
        /// </summary>
        public static readonly Unit Power_Megawatts = new Unit(
            UnitId.Power_Megawatts,
            UnitType.metric,
            UnitCategory.power,
            "Megawatts",
            "MW",
            (d) => d / 0.000001,
            (d) => d  * 0.000001
        );
        /// <summary>
        /// Dividing by 0.00134102 makes one hp about 745.7 W, so 200 hp becomes about 149,140 W.
        /// </summary>
        public static readonly Unit Power_MechanicalHorsepower = new Unit(
            UnitId.Power_MechanicalHorsepower,
            UnitType.english_global,
            UnitCategory.power,
            "Mechanical horsepower",
            "hp",
            (d) => d / 0.00134102,
            (d) => d * 0.00134102
        );
        /// <summary>
        /// Dividing by 0.00135962 makes one PS about 735.5 W.
        /// </summary>
        public static readonly Unit Power_MetricHorsepower = new Unit(
            UnitId.Power_MetricHorsepower,
            UnitType.metric,
            UnitCategory.power,
            "Metric horsepower",
            "PS",
            (d) => d / 0.00135962,
            (d) => d * 0.00135962
        );
        /// <summary>
        /// The time base is seconds, set by the identity entry Time_Seconds. These factors multiply
        /// on the way in and divide on the way out, the reverse of most categories: 500 ns × 1e-9 =
        /// 5e-7 s.
        /// </summary>
        public static readonly Unit Time_Nanoseconds = new Unit(
            UnitId.Time_Nanoseconds,
            UnitType.universal,
            UnitCategory.time,
            "Nanoseconds",
            "ns",
            (d) => d * 0.000000001,
            (d) => d / 0.000000001
        );
        /// <summary>
        /// 1e-6 s per microsecond.
        /// </summary>
        public static readonly Unit Time_Microseconds = new Unit(
            UnitId.Time_Microseconds,
            UnitType.universal,
            UnitCategory.time,
            "Microseconds",
            "μs",
            (d) => d * 0.000001,
            (d) => d / 0.000001
        );
        /// <summary>
        /// 250 ms × 0.001 gives 0.25 s.
        /// </summary>
        public static readonly Unit Time_Milliseconds = new Unit(
            UnitId.Time_Milliseconds,
            UnitType.universal,
            UnitCategory.time,
            "Milliseconds",
            "ms",
            (d) => d * 0.001,
            (d) => d / 0.001
        );
        /// <summary>
        /// Identity entry that fixes seconds as the time base.
        /// </summary>
        public static readonly Unit Time_Seconds = new Unit(
            UnitId.Time_Seconds,
            UnitType.universal,
            UnitCategory.time,
            "Seconds",
            "s",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// 90 min × 60 gives 5400 s; d is a double, so d / 60 does not truncate.
        /// </summary>
        public static readonly Unit Time_Minutes = new Unit(
            UnitId.Time_Minutes,
            UnitType.universal,
            UnitCategory.time,
            "Minutes",
            "m",
            (d) => d * 60,
            (d) => d / 60
        );
        /// <summary>
        /// 3600 s per hour.
        /// </summary>
        public static readonly Unit Time_Hours = new Unit(
            UnitId.Time_Hours,
            UnitType.universal,
            UnitCategory.time,
            "Hours",
            "h",
            (d) => d * 3600,
            (d) => d / 3600
        );
        /// <summary>
        /// 86400 is 24 × 3600.
        /// </summary>
        public static readonly Unit Time_Days = new Unit(
            UnitId.Time_Days,
            UnitType.universal,
            UnitCategory.time,
            "Days",
            "d",
            (d) => d * 86400,
            (d) => d / 86400
        );
        /// <summary>
        /// 604800 is 7 × 86400.
        /// </summary>
        public static readonly Unit Time_Weeks = new Unit(
            UnitId.Time_Weeks,
            UnitType.universal,
            UnitCategory.time,
            "Weeks",
            "w",
            (d) => d * 604800,
            (d) => d / 604800
        );
        /// <summary>
        /// 2627999.99424 s is just under 31536000 / 12 = 2628000, about 30.4167 days. Twelve months
        /// therefore convert to about 31,535,999.93 s, slightly less than one Time_CalendarYears.
        /// </summary>
        public static readonly Unit Time_CalendarMonths = new Unit(
            UnitId.Time_CalendarMonths,
            UnitType.universal,
            UnitCategory.time,
            "Calendar months",
            "mth",
            (d) => d * 2627999.99424,
            (d) => d / 2627999.99424
        );
        /// <summary>
        /// 31536000 is 365 × 86400, so every year counts as 365 days: 4 years become 1460 days.
        /// </summary>
        public static readonly Unit Time_CalendarYears = new Unit(
            UnitId.Time_CalendarYears,
            UnitType.universal,
            UnitCategory.time,
            "Calendar years",
            "yr",
            (d) => d * 31536000,
            (d) => d / 31536000
        );
        /// <summary>
        /// The density base is kilograms per cubic meter, set by the identity entry
        /// Density_KilogramsPerCubicMeter; milligrams per cubic meter divide by a million.
        /// </summary>
        public static readonly Unit Density_MilligramsPerCubicMeter = new Unit(
            UnitId.Density_MilligramsPerCubicMeter,
            UnitType.universal,
            UnitCategory.density,
            "Milligams per cubic meter",
            "mg/m³",
            (d) => d / 1000000,
            (d) => d * 1000000
        );
        /// <summary>
        /// Uses the same factor as Density_MilligramsPerLiter, since 1 mg/l equals 1 g/m³.
        /// </summary>
        public static readonly Unit Density_GramsPerCubicMeter = new Unit(
            UnitId.Density_GramsPerCubicMeter,
            UnitType.universal,
            UnitCategory.density,
            "Grams per cubic meter",
            "g/m³",
            (d) => d / 1000,
            (d) => d * 1000
        );
        /// <summary>
        /// Identity entry that fixes kg/m³ as the density base.
        /// </summary>
        public static readonly Unit Density_KilogramsPerCubicMeter = new Unit(
            UnitId.Density_KilogramsPerCubicMeter,
            UnitType.universal,
            UnitCategory.density,
            "Kilograms per cubic meter",
            "kg/m³",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// 1000 mg/l make 1 kg/m³.
        /// </summary>
        public static readonly Unit Density_MilligramsPerLiter = new Unit(
            UnitId.Density_MilligramsPerLiter,
            UnitType.universal,
            UnitCategory.density,
            "Milligrams per liter",
            "mg/l",
            (d) => d / 1000,
            (d) => d * 1000
        );
        /// <summary>
        /// Identity, because one gram per liter equals one kilogram per cubic meter.
        /// </summary>
        public static readonly Unit Density_GramsPerLiter = new Unit(
            UnitId.Density_GramsPerLiter,
            UnitType.universal,
            UnitCategory.density,
            "Grams per liter",
            "g/l",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// Dividing by 0.001 multiplies by 1000: 1.0 kg/l becomes 1000 kg/m³.
        /// </summary>
        public static readonly Unit Density_KilogramsPerLiter = new Unit(
            UnitId.Density_KilogramsPerLiter,
            UnitType.universal,
            UnitCategory.density,
            "Kilograms per liter",
            "kg/l",
            (d) => d / 0.001,
            (d) => d * 0.001
        );
        /// <summary>
        /// Dividing by 0.0000361273 makes one lb/in³ about 27,680 kg/m³.
        /// </summary>
        public static readonly Unit Density_PoundsPerCubicInch = new Unit(
            UnitId.Density_PoundsPerCubicInch,
            UnitType.english_global,
            UnitCategory.density,
            "Pounds per cubic inch",
            "lbs/in³",
            (d) => d / 0.0000361273,
            (d) => d * 0.0000361273
        );
        /// <summary>
        /// 62.428 lb/ft³ divided by 0.062428 gives exactly 1000 kg/m³.
        /// </summary>
        public static readonly Unit Density_PoundsPerCubicFoot = new Unit(
            UnitId.Density_PoundsPerCubicFoot,
            UnitType.english_global,
            UnitCategory.density,
            "Pounds per cubic foot",
            "lbs/ft³",
            (d) => d / 0.062428,
            (d) => d * 0.062428
        );
        /// <summary>
        /// 1.68555 lb/yd³ per kg/m³.
        /// </summary>
        public static readonly Unit Density_PoundsPerCubicYard = new Unit(
            UnitId.Density_PoundsPerCubicYard,
            UnitType.english_global,
            UnitCategory.density,
            "Pounds per cubic yard",
            "lbs/yd³",
            (d) => d / 1.68555,
            (d) => d * 1.68555
        );
        /// <summary>
        /// 8.3454 lb per US gallon becomes 1000 kg/m³.
        /// </summary>
        public static readonly Unit Density_PoundsPerGallonUS = new Unit(
            UnitId.Density_PoundsPerGallonUS,
            UnitType.english_us,
            UnitCategory.density,
            "Pounds per gallon (US)",
            "lbs/gal",
            (d) => d / 0.0083454,
            (d) => d * 0.0083454
        );
        /// <summary>
        /// 10.0224 lb per UK gallon becomes 1000 kg/m³.
        /// </summary>
        public static readonly Unit Density_PoundsPerGallonUK = new Unit(
            UnitId.Density_PoundsPerGallonUK,
            UnitType.english_uk,
            UnitCategory.density,
            "Pounds per gallon (UK)",
            "lbs/gal",
            (d) => d / 0.0100224,
            (d) => d * 0.0100224
        );
        /// <summary>
        /// 0.000578037 oz/in³ per kg/m³.
        /// </summary>
        public static readonly Unit Density_OuncesPerCubicInch = new Unit(
            UnitId.Density_OuncesPerCubicInch,
            UnitType.english_global,
            UnitCategory.density,
            "Ounces per cubic inch",
            "oz/in³",
            (d) => d / 0.000578037,
            (d) => d * 0.000578037
        );
        /// <summary>
        /// 0.998847 oz/ft³ per kg/m³, so the two values are nearly equal.
        /// </summary>
        public static readonly Unit Density_OuncesPerCubicFoot = new Unit(
            UnitId.Density_OuncesPerCubicFoot,
            UnitType.english_global,
            UnitCategory.density,
            "Ounces per cubic foot",
            "oz/ft³",
            (d) => d / 0.998847,
            (d) => d * 0.998847
        );
        /// <summary>
        /// 26.9689 oz/yd³ per kg/m³.
        /// </summary>
        public static readonly Unit Density_OuncesPerCubicYard = new Unit(
            UnitId.Density_OuncesPerCubicYard,
            UnitType.english_global,
            UnitCategory.density,
            "Ounces per cubic yard",
            "oz/yd³",
            (d) => d / 26.9689,
            (d) => d * 26.9689
        );
        /// <summary>
        /// 0.133526 oz per US gallon per kg/m³.
        /// </summary>
        public static readonly Unit Density_OuncesPerGallonUS = new Unit(
            UnitId.Density_OuncesPerGallonUS,
            UnitType.english_us,
            UnitCategory.density,
            "Ounces per gallon (US)",
            "oz/gal",
            (d) => d / 0.133526,
            (d) => d * 0.133526
        );
        /// <summary>
        /// 0.160359 oz per UK gallon per kg/m³.
        /// </summary>
        public static readonly Unit Density_OuncesPerGallonUK = new Unit(
            UnitId.Density_OuncesPerGallonUK,
            UnitType.english_uk,
            UnitCategory.density,
            "Ounces per gallon (UK)",
            "oz/gal",
            (d) => d / 0.160359,
            (d) => d * 0.160359
        );
        /// <summary>
        /// The mass flow base is grams per second, set by this identity entry. Most units in this
        /// category multiply on the way in.
        /// </summary>
        public static readonly Unit MassFlowRate_GramsPerSecond = new Unit(
            UnitId.MassFlowRate_GramsPerSecond,
            UnitType.metric,
            UnitCategory.massflowrate,
            "Grams per second",
            "g/s",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// 120 g/min divided by 60 gives 2 g/s.
        /// </summary>
        public static readonly Unit MassFlowRate_GramsPerMinute = new Unit(
            UnitId.MassFlowRate_GramsPerMinute,
            UnitType.metric,
            UnitCategory.massflowrate,
            "Grams per minute",
            "g/min",
            (d) => d / 60,
            (d) => d * 60
        );
        /// <summary>
        /// 3600 g/hr is 1 g/s.
        /// </summary>
        public static readonly Unit MassFlowRate_GramsPerHour = new Unit(
            UnitId.MassFlowRate_GramsPerHour,
            UnitType.metric,
            UnitCategory.massflowrate,
            "Grams per hour",
            "g/hr",
            (d) => d / 3600,
            (d) => d * 3600
        );
        /// <summary>
        /// 1000 g per kg: 0.5 kg/s becomes 500 g/s.
        /// </summary>
        public static readonly Unit MassFlowRate_KilogramsPerSecond = new Unit(
            UnitId.MassFlowRate_KilogramsPerSecond,
            UnitType.metric,
            UnitCategory.massflowrate,
            "Kilograms per second",
            "kg/s",
            (d) => d * 1000,
            (d) => d / 1000
        );
        /// <summary>
        /// 16.6667 is about 1000/60, so 3 kg/min becomes about 50.0 g/s.
        /// </summary>
        public static readonly Unit MassFlowRate_KilogramsPerMinute = new Unit(
            UnitId.MassFlowRate_KilogramsPerMinute,
            UnitType.metric,
            UnitCategory.massflowrate,
            "Kilograms per minute",
            "kg/min",
            (d) => d * 16.6667,
            (d) => d / 16.6667
        );
        /// <summary>
        /// 0.27778 is about 1000/3600, so 36 kg/hr becomes about 10.0 g/s.
        /// </summary>
        public static readonly Unit MassFlowRate_KilogramsPerHour = new Unit(
            UnitId.MassFlowRate_KilogramsPerHour,
            UnitType.metric,
            UnitCategory.massflowrate,
            "Kilograms per hour",
            "kg/hr",
            (d) => d * 0.27778,
            (d) => d / 0.27778
        );
        /// <summary>
        /// 28.3495 g per ounce.
        /// </summary>
        public static readonly Unit MassFlowRate_OuncesPerSecond = new Unit(
            UnitId.MassFlowRate_OuncesPerSecond,
            UnitType.english_global,
            UnitCategory.massflowrate,
            "Ounces per second",
            "oz/s",
            (d) => d * 28.3495,
            (d) => d / 28.3495
        );
        /// <summary>
        /// 0.472492 is about 28.3495 / 60.
        /// </summary>
        public static readonly Unit MassFlowRate_OuncesPerMinute = new Unit(
            UnitId.MassFlowRate_OuncesPerMinute,
            UnitType.english_global,
            UnitCategory.massflowrate,
            "Ounces per minute",
            "oz/min",
            (d) => d * 0.472492,
            (d) => d / 0.472492
        );
        /// <summary>
        /// 0.00787487 is about 28.3495 / 3600.
        /// </summary>
        public static readonly Unit MassFlowRate_OuncesPerHour = new Unit(
            UnitId.MassFlowRate_OuncesPerHour,
            UnitType.english_global,
            UnitCategory.massflowrate,
            "Ounces per hour",
            "oz/hr",
            (d) => d * 0.00787487,
            (d) => d / 0.00787487
        );
        /// <summary>
        /// 453.592 g per pound.
        /// </summary>
        public static readonly Unit MassFlowRate_PoundsPerSecond = new Unit(
            UnitId.MassFlowRate_PoundsPerSecond,
            UnitType.english_global,
            UnitCategory.massflowrate,
            "Pounds per second",
            "lbs/s",
            (d) => d * 453.592,
            (d) => d / 453.592
        );
        /// <summary>
        /// 7.55987 is about 453.592 / 60.
        /// </summary>
        public static readonly Unit MassFlowRate_PoundsPerMinute = new Unit(
            UnitId.MassFlowRate_PoundsPerMinute,
            UnitType.english_global,
            UnitCategory.massflowrate,
            "Pounds per minute",
            "lbs/min",
            (d) => d * 7.55987,
            (d) => d / 7.55987
        );
        /// <summary>
        /// 0.125998 is about 453.592 / 3600.
        /// </summary>
        public static readonly Unit MassFlowRate_PoundsPerHour = new Unit(
            UnitId.MassFlowRate_PoundsPerHour,
            UnitType.english_global,
            UnitCategory.massflowrate,
            "Pounds per hour",
            "lbs/hr",
            (d) => d * 0.125998,
            (d) => d / 0.125998
        );
        /// <summary>
        /// The volume flow base is liters per second, set by the identity entry
        /// VolumeFlowRate_LitersPerSecond; one cubic millimeter per second is 1e-6 L/s.
        /// </summary>
        public static readonly Unit VolumeFlowRate_CubicMillimetersPerSecond = new Unit(
            UnitId.VolumeFlowRate_CubicMillimetersPerSecond,
            UnitType.metric,
            UnitCategory.volumeflowrate,
            "Cubic millimeters per second",
            "mm³/s",
            (d) => d * 0.000001,
            (d) => d / 0.000001
        );
        /// <summary>
        /// 0.0000000166667 is about 1e-6 / 60.
        /// </summary>
        public static readonly Unit VolumeFlowRate_CubicMillimetersPerMinute = new Unit(
            UnitId.VolumeFlowRate_CubicMillimetersPerMinute,
            UnitType.metric,
            UnitCategory.volumeflowrate,
            "Cubic millimeters per minute",
            "mm³/min",
            (d) => d * 0.0000000166667,
            (d) => d / 0.0000000166667
        );
        /// <summary>
        /// 0.000000000277778 is about 1e-6 / 3600.
        /// </summary>
        public static readonly Unit VolumeFlowRate_CubicMillimetersPerHour = new Unit(
            UnitId.VolumeFlowRate_CubicMillimetersPerHour,
            UnitType.metric,
            UnitCategory.volumeflowrate,
            "Cubic millimeters per hour",
            "mm³/hr",
            (d) => d * 0.000000000277778,
            (d) => d / 0.000000000277778
        );
        /// <summary>
        /// Same factor as VolumeFlowRate_MillilitersPerSecond, since a cubic centimeter is a
        /// milliliter.
        /// </summary>
        public static readonly Unit VolumeFlowRate_CubicCentimetersPerSecond = new Unit(
            UnitId.VolumeFlowRate_CubicCentimetersPerSecond,
            UnitType.metric,
            UnitCategory.volumeflowrate,
            "Cubic centimeters per second",
            "cm³/s",
            (d) => d * 0.001,
            (d) => d / 0.001
        );
        /// <summary>
        /// 0.0000166667 is about 0.001 / 60.
        /// </summary>
        public static readonly Unit VolumeFlowRate_CubicCentimetersPerMinute = new Unit(
            UnitId.VolumeFlowRate_CubicCentimetersPerMinute,
            UnitType.metric,
            UnitCategory.volumeflowrate,
            "Cubic centimeters per minute",
            "cm³/min",
            (d) => d * 0.0000166667,
            (d) => d / 0.0000166667
        );
        /// <summary>
        /// 0.000000277778 is about 0.001 / 3600.
        /// </summary>
        public static readonly Unit VolumeFlowRate_CubicCentimetersPerHour = new Unit(
            UnitId.VolumeFlowRate_CubicCentimetersPerHour,
            UnitType.metric,
            UnitCategory.volumeflowrate,
            "Cubic centimeters per hour",
            "cm³/hr",
            (d) => d * 0.000000277778,
            (d) => d / 0.000000277778
        );
        /// <summary>
        /// 1000 L per cubic meter.
        /// </summary>
        public static readonly Unit VolumeFlowRate_CubicMetersPerSecond = new Unit(
            UnitId.VolumeFlowRate_CubicMetersPerSecond,
            UnitType.metric,
            UnitCategory.volumeflowrate,
            "Cubic meters per second",
            "m³/s",
            (d) => d * 1000,
            (d) => d / 1000
        );
        /// <summary>
        /// 16.6667 is about 1000/60, so 1 m³/min becomes about 16.67 L/s.
        /// </summary>
        public static readonly Unit VolumeFlowRate_CubicMetersPerMinute = new Unit(
            UnitId.VolumeFlowRate_CubicMetersPerMinute,
            UnitType.metric,
            UnitCategory.volumeflowrate,
            "Cubic meters per minute",
            "m³/min",
            (d) => d * 16.6667,
            (d) => d / 16.6667
        );
        /// <summary>
        /// 3.6 m³/hr × 0.277778 gives about 1 L/s.
        /// </summary>
        public static readonly Unit VolumeFlowRate_CubicMetersPerHour = new Unit(
            UnitId.VolumeFlowRate_CubicMetersPerHour,
            UnitType.metric,
            UnitCategory.volumeflowrate,
            "Cubic meters per hour",
            "m³/hr",
            (d) => d * 0.277778,
            (d) => d / 0.277778
        );
        /// <summary>
        /// 500 ml/s × 0.001 gives 0.5 L/s.
        /// </summary>
        public static readonly Unit VolumeFlowRate_MillilitersPerSecond = new Unit(
            UnitId.VolumeFlowRate_MillilitersPerSecond,
            UnitType.metric,
            UnitCategory.volumeflowrate,
            "Milliliters per second",
            "ml/s",
            (d) => d * 0.001,
            (d) => d / 0.001
        );
        /// <summary>
        /// Same factor as cubic centimeters per minute.
        /// </summary>
        public static readonly Unit VolumeFlowRate_MillilitersPerMinute = new Unit(
            UnitId.VolumeFlowRate_MillilitersPerMinute,
            UnitType.metric,
            UnitCategory.volumeflowrate,
            "Milliliters per minute",
            "ml/min",
            (d) => d * 0.0000166667,
            (d) => d / 0.0000166667
        );
        /// <summary>
        /// Same factor as cubic centimeters per hour.
        /// </summary>
        public static readonly Unit VolumeFlowRate_MillilitersPerHour = new Unit(
            UnitId.VolumeFlowRate_MillilitersPerHour,
            UnitType.metric,
            UnitCategory.volumeflowrate,
            "Milliliters per hour",
            "ml/hr",
            (d) => d * 0.000000277778,
            (d) => d / 0.000000277778
        );
        /// <summary>
        /// Identity entry that fixes L/s as the volume flow base.
        /// </summary>
        public static readonly Unit VolumeFlowRate_LitersPerSecond = new Unit(
            UnitId.VolumeFlowRate_LitersPerSecond,
            UnitType.metric,
            UnitCategory.volumeflowrate,
            "Liters per second",
            "l/s",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// 60 L/min × 0.0166667 gives about 1.000002 L/s.
        /// </summary>
        public static readonly Unit VolumeFlowRate_LitersPerMinute = new Unit(
            UnitId.VolumeFlowRate_LitersPerMinute,
            UnitType.metric,
            UnitCategory.volumeflowrate,
            "Liters per minute",
            "l/min",
            (d) => d * 0.0166667,
            (d) => d / 0.0166667
        );
        /// <summary>
        /// 3600 L/hr becomes about 1 L/s.
        /// </summary>
        public static readonly Unit VolumeFlowRate_LitersPerHour = new Unit(
            UnitId.VolumeFlowRate_LitersPerHour,
            UnitType.metric,
            UnitCategory.volumeflowrate,
            "Liters per hour",
            "l/hr",
            (d) => d * 0.000277778,
            (d) => d / 0.000277778
        );
        /// <summary>
        /// 0.0163871 L per cubic inch.
        /// </summary>
        public static readonly Unit VolumeFlowRate_CubicInchesPerSecond = new Unit(
            UnitId.VolumeFlowRate_CubicInchesPerSecond,
            UnitType.english_global,
            UnitCategory.volumeflowrate,
            "Cubic inches per second",
            "in³/s",
            (d) => d * 0.0163871,
            (d) => d / 0.0163871
        );
        /// <summary>
        /// 0.000273118 is about 0.0163871 / 60.
        /// </summary>
        public static readonly Unit VolumeFlowRate_CubicInchesPerMinute = new Unit(
            UnitId.VolumeFlowRate_CubicInchesPerMinute,
            UnitType.english_global,
            UnitCategory.volumeflowrate,
            "Cubic inches per minute",
            "in³/min",
            (d) => d * 0.000273118,
            (d) => d / 0.000273118
        );
        /// <summary>
        /// 0.00000455196 is about 0.0163871 / 3600.
        /// </summary>
        public static readonly Unit VolumeFlowRate_CubicInchesPerHour = new Unit(
            UnitId.VolumeFlowRate_CubicInchesPerHour,
            UnitType.english_global,
            UnitCategory.volumeflowrate,
            "Cubic inches per hour",
            "in³/hr",
            (d) => d * 0.00000455196,
            (d) => d / 0.00000455196
        );
        /// <summary>
        /// 28.3168 L per cubic foot.
        /// </summary>
        public static readonly Unit VolumeFlowRate_CubicFeetPerSecond = new Unit(
            UnitId.VolumeFlowRate_CubicFeetPerSecond,
            UnitType.english_global,
            UnitCategory.volumeflowrate,
            "Cubic feet per second",
            "ft³/s",
            (d) => d * 28.3168,
            (d) => d / 28.3168
        );
        /// <summary>
        /// 100 ft³/min × 0.471947 gives about 47.19 L/s.
        /// </summary>
        public static readonly Unit VolumeFlowRate_CubicFeetPerMinute = new Unit(
            UnitId.VolumeFlowRate_CubicFeetPerMinute,
            UnitType.english_global,
            UnitCategory.volumeflowrate,
            "Cubic feet per minute",
            "ft³/min",
            (d) => d * 0.471947,
            (d) => d / 0.471947
        );
        /// <summary>
        /// 0.00786579 is about 28.3168 / 3600.
        /// </summary>
        public static readonly Unit VolumeFlowRate_CubicFeetPerHour = new Unit(
            UnitId.VolumeFlowRate_CubicFeetPerHour,
            UnitType.english_global,
            UnitCategory.volumeflowrate,
            "Cubic feet per hour",
            "ft³/hr",
            (d) => d * 0.00786579,
            (d) => d / 0.00786579
        );
        /// <summary>
        /// 3.78541 L per US gallon.
        /// </summary>
        public static readonly Unit VolumeFlowRate_GallonsUSPerSecond = new Unit(
            UnitId.VolumeFlowRate_GallonsUSPerSecond,
            UnitType.english_us,
            UnitCategory.volumeflowrate,
            "Gallons (US) per second",
            "gal/s",
            (d) => d * 3.78541,
            (d) => d / 3.78541
        );
        /// <summary>
        /// 4.54609 L per UK gallon, so equal gallon counts give a larger flow than the US unit.
        /// </summary>
        public static readonly Unit VolumeFlowRate_GallonsUKPerSecond = new Unit(
            UnitId.VolumeFlowRate_GallonsUKPerSecond,
            UnitType.english_uk,
            UnitCategory.volumeflowrate,
            "Gallons (UK) per second",
            "gal/s",
            (d) => d * 4.54609,
            (d) => d / 4.54609
        );
        /// <summary>
        /// 10 US gal/min × 0.0630902 gives about 0.631 L/s.
        /// </summary>
        public static readonly Unit VolumeFlowRate_GallonsUSPerMinute = new Unit(
            UnitId.VolumeFlowRate_GallonsUSPerMinute,
            UnitType.english_us,
            UnitCategory.volumeflowrate,
            "Gallons (US) per minute",
            "gal/min",
            (d) => d * 0.0630902,
            (d) => d / 0.0630902
        );
        /// <summary>
        /// 0.0757682 is about 4.54609 / 60.
        /// </summary>
        public static readonly Unit VolumeFlowRate_GallonsUKPerMinute = new Unit(
            UnitId.VolumeFlowRate_GallonsUKPerMinute,
            UnitType.english_uk,
            UnitCategory.volumeflowrate,
            "Gallons (UK) per minute",
            "gal/min",
            (d) => d * 0.0757682,
            (d) => d / 0.0757682
        );
        /// <summary>
        /// 0.0010515 is about 3.78541 / 3600.
        /// </summary>
        public static readonly Unit VolumeFlowRate_GallonsUSPerHour = new Unit(
            UnitId.VolumeFlowRate_GallonsUSPerHour,
            UnitType.english_us,
            UnitCategory.volumeflowrate,
            "Gallons (US) per hour",
            "gal/hr",
            (d) => d * 0.0010515,
            (d) => d / 0.0010515
        );
        /// <summary>
        /// 0.0012628 is about 4.54609 / 3600.
        /// </summary>
        public static readonly Unit VolumeFlowRate_GallonsUKPerHour = new Unit(
            UnitId.VolumeFlowRate_GallonsUKPerHour,
            UnitType.english_uk,
            UnitCategory.volumeflowrate,
            "Gallons (UK) per hour",
            "gal/hr",
            (d) => d * 0.0012628,
            (d) => d / 0.0012628
        );
        /// <summary>
        /// The fuel-economy base is liters per 100 km, set by the identity entry
        /// FuelEconomy_LitersPer100Kilometers. Miles per gallon varies inversely with it, so both
        /// delegates are the same reciprocal 235 / d, which is its own inverse: 23.5 mpg becomes 10
        /// L/100km and 10 becomes 23.5. The int 235 is promoted to double, so an input of 0 gives
        /// positive infinity rather than an exception.
        /// </summary>
        public static readonly Unit FuelEconomy_MilesPerGallonUS = new Unit(
            UnitId.FuelEconomy_MilesPerGallonUS,
            UnitType.english_us,
            UnitCategory.fueleconomy,
            "Miles per gallon (US)",
            "mpg",
            (d) => 235 / d,
            (d) => 235 / d
        );
        /// <summary>
        /// Same reciprocal form with 282: 28.2 UK mpg becomes 10 L/100km and back.
        /// </summary>
        public static readonly Unit FuelEconomy_MilesPerGallonUK = new Unit(
            UnitId.FuelEconomy_MilesPerGallonUK,
            UnitType.english_uk,
            UnitCategory.fueleconomy,
            "Miles per gallon (UK)",
            "mpg",
            (d) => 282 / d,
            (d) => 282 / d
        );
        /// <summary>
        /// Reciprocal with 100: 20 km/L becomes 5 L/100km. ConvertTo from 23.5 US mpg goes through
        /// a base of 10 and gives 10 km/L.
        /// </summary>
        public static readonly Unit FuelEconomy_KilometersPerLiter = new Unit(
            UnitId.FuelEconomy_KilometersPerLiter,
            UnitType.metric,
            UnitCategory.fueleconomy,
            "Kilometers per liter",
            "kml",
            (d) => 100 / d,
            (d) => 100 / d
        );
        /// <summary>
        /// Identity entry that fixes L/100km as the fuel-economy base.
        /// </summary>
        public static readonly Unit FuelEconomy_LitersPer100Kilometers = new Unit(
            UnitId.FuelEconomy_LitersPer100Kilometers,
            UnitType.metric,
            UnitCategory.fueleconomy,
            "Liters per 100 kilometers",
            "l/100km",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// A plain factor, because this unit grows with consumption just as the base does: 4
        /// gal/100mi × 2.35214 gives about 9.41 L/100km.
        /// </summary>
        public static readonly Unit FuelEconomy_GallonsUSPer100Miles = new Unit(
            UnitId.FuelEconomy_GallonsUSPer100Miles,
            UnitType.english_us,
            UnitCategory.fueleconomy,
            "Gallons (US) per 100 miles",
            "gal/100mi",
            (d) => d * 2.35214,
            (d) => d / 2.35214
        );
        /// <summary>
        /// Factor 2.82481 for the UK gallon.
        /// </summary>
        public static readonly Unit FuelEconomy_GallonsUKPer100Miles = new Unit(
            UnitId.FuelEconomy_GallonsUKPer100Miles,
            UnitType.english_uk,
            UnitCategory.fueleconomy,
            "Gallons (UK) per 100 miles",
            "gal/100mi",
            (d) => d * 2.82481,
            (d) => d / 2.82481
        );
        /// <summary>
        /// The voltage base is volts; 1500 mV × 0.001 gives 1.5 V.
        /// </summary>
        public static readonly Unit Voltage_Millivolts = new Unit(
            UnitId.Voltage_Millivolts,
            UnitType.universal,
            UnitCategory.voltage,
            "Millivolts",
            "mV",
            (d) => d * 0.001,
            (d) => d / 0.001
        );
        /// <summary>
        /// Identity entry that fixes volts as the voltage base.
        /// </summary>
        public static readonly Unit Voltage_Volts = new Unit(
            UnitId.Voltage_Volts,
            UnitType.universal,
            UnitCategory.voltage,
            "Volts",
            "V",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// The current base is amps; one microamp is 1e-6 A.
        /// </summary>
        public static readonly Unit Current_Microamps = new Unit(
            UnitId.Current_Microamps,
            UnitType.universal,
            UnitCategory.current,
            "Microamps",
            "μA",
            (d) => d * 0.000001,
            (d) => d / 0.000001
        );
        /// <summary>
        /// 250 mA × 0.001 gives 0.25 A.
        /// </summary>
        public static readonly Unit Current_Milliamps = new Unit(
            UnitId.Current_Milliamps,
            UnitType.universal,
            UnitCategory.current,
            "Milliamps",
            "mA",
            (d) => d * 0.001,
            (d) => d / 0.001
        );
        /// <summary>
        /// Identity entry that fixes amps as the current base.
        /// </summary>
        public static readonly Unit Current_Amps = new Unit(
            UnitId.Current_Amps,
            UnitType.universal,
            UnitCategory.current,
            "Amps",
            "A",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// Identity entry that fixes ohms as the resistance base.
        /// </summary>
        public static readonly Unit Resistance_Ohms = new Unit(
            UnitId.Resistance_Ohms,
            UnitType.universal,
            UnitCategory.resistance,
            "Ohms",
            "Ω",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// Multiplies by a million into ohms: 2.2 MΩ becomes 2,200,000 Ω.
        /// </summary>
        public static readonly Unit Resistance_MegaOhms = new Unit(
            UnitId.Resistance_MegaOhms,
            UnitType.universal,
            UnitCategory.resistance,
            "Megaohms",
            "MΩ",
            (d) => d * 1000000,
            (d) => d / 1000000
        );
        /// <summary>
        /// Identity conversion, and the only unit in the capacitance category.
        /// </summary>
        public static readonly Unit Capacitance_Farads = new Unit(
            UnitId.Capacitance_Farads,
            UnitType.universal,
            UnitCategory.capacitance,
            "Farads",
            "F",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// The electric charge base is amp hours, set by the identity entry
        /// ElectricCharge_AmpHours, so coulombs divide by 3600: 7200 C gives 2 Ah.
        /// </summary>
        public static readonly Unit ElectricCharge_Coulombs = new Unit(
            UnitId.ElectricCharge_Coulombs,
            UnitType.universal,
            UnitCategory.electriccharge,
            "Coulombs",
            "C",
            (d) => d / 3600,
            (d) => d * 3600
        );
        /// <summary>
        /// 2500 mAh becomes 2.5 Ah, and converting that to coulombs gives 9000 C.
        /// </summary>
        public static readonly Unit ElectricCharge_MilliampHours = new Unit(
            UnitId.ElectricCharge_MilliampHours,
            UnitType.universal,
            UnitCategory.electriccharge,
            "Milliamp Hours",
            "mAh",
            (d) => d / 1000,
            (d) => d * 1000
        );
        /// <summary>
        /// Identity entry that fixes Ah as the charge base.
        /// </summary>
        public static readonly Unit ElectricCharge_AmpHours = new Unit(
            UnitId.ElectricCharge_AmpHours,
            UnitType.universal,
            UnitCategory.electriccharge,
            "Amp Hours",
            "Ah",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// Identity conversion, and the only unit in the period_heartrate category.
        /// </summary>
        public static readonly Unit Period_HeartRate = new Unit(
            UnitId.Period_HeartRate,
            UnitType.universal,
            UnitCategory.period_heartrate,
            "Beats Per Minute",
            "bpm",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// Identity entry that fixes hertz as the frequency base.
        /// </summary>
        public static readonly Unit Frequency_Hertz = new Unit(
            UnitId.Frequency_Hertz,
            UnitType.universal,
            UnitCategory.frequency,
            "Hertz",
            "Hz",
            (d) => d,
            (d) => d
        );
        /// <summary>
        /// 2.4 kHz × 1000 gives 2400 Hz.
        /// </summary>
        public static readonly Unit Frequency_Kilohertz = new Unit(
            UnitId.Frequency_Kilohertz,
            UnitType.universal,
            UnitCategory.frequency,
            "Kilohertz",
            "kHz",
            (d) => d * 1000,
            (d) => d / 1000
        );
        /// <summary>
        /// A million hertz per megahertz.
        /// </summary>
        public static readonly Unit Frequency_Megahertz = new Unit(
            UnitId.Frequency_Megahertz,
            UnitType.universal,
            UnitCategory.frequency,
            "Megahertz",
            "MHz",
            (d) => d * 1000000,
            (d) => d / 1000000
        );
        /// <summary>
        /// 1000000000 fits in an int (the maximum is 2,147,483,647), and multiplying by the double
        /// d gives a double, so 2.4 GHz becomes 2.4e9 Hz without integer overflow.
        /// </summary>
        public static readonly Unit Frequency_Gigahertz = new Unit(
            UnitId.Frequency_Gigahertz,
            UnitType.universal,
            UnitCategory.frequency,
            "Gigahertz",
            "GHz",
            (d) => d * 1000000000,
            (d) => d / 1000000000
        );


        /// <summary>
        /// Static field initializers run in textual order, so each list must come after every unit
        /// field it names; placed above them, a list would capture null entries. Single-unit
        /// categories still get a list so GetListForCategory returns them like any other category.
        /// </summary>
        private static List<Unit> CategoryList_none = new List<Unit>() { None };
        private static List<Unit> CategoryList_percent = new List<Unit>() { Percent };
        private static List<Unit> CategoryList_counts = new List<Unit>() { Counts };
        /// <summary>
        /// The order of entries here is the order callers see from GetListForCategory and the order
        /// GetUnit searches within this category.
        /// </summary>
        private static List<Unit> CategoryList_ratio = new List<Unit>()
        {
            Ratio_ToOne,
            Ratio_ToOnePartGasoline,
            Ratio_ToOnePartDiesel,
            Ratio_ToOnePartEthanol,
            Ratio_ToOnePartE85,
            Ratio_Lambda
        };
        /// <summary>
        /// Eight distance units, metric ones before the inch-to-mile group.
        /// </summary>
        private static List<Unit> CategoryList_distance = new List<Unit>()
        {
            Distance_Millimeters,
            Distance_Centimeters,
            Distance_Meters,
            Distance_Kilometers,
            Distance_Inches,
            Distance_Feet,
            Distance_Yards,
            Distance_Miles
        };
        /// <summary>
        /// The trailing comma after the last entry is allowed in a C# collection initializer and
        /// adds nothing to the list.
        /// </summary>
        private static List<Unit> CategoryList_circumference = new List<Unit>()
        {
            Circumference_RevolutionsPerKilometer,
            Circumference_RevolutionsPerMile,
        };
        /// <summary>
        /// Holds all 26 speed units declared above, including knots and Mach.
        /// </summary>
        private static List<Unit> CategoryList_speed = new List<Unit>()
        {
            Speed_MillimetersPerSecond,
            Speed_MillimetersPerMinute,
            Speed_MillimetersPerHour,
            Speed_CentimetersPerSecond,
            Speed_CentimetersPerMinute,
            Speed_CentimetersPerHour,
            Speed_MetersPerSecond,
            Speed_MetersPerMinute,
            Speed_MetersPerHour,
            Speed_KilometersPerSecond,
            Speed_KilometersPerMinute,
            Speed_KilometersPerHour,
            Speed_InchesPerSecond,
            Speed_InchesPerMinute,
            Speed_InchesPerHour,
            Speed_FeetPerSecond,
            Speed_FeetPerMinute,
            Speed_FeetPerHour,
            Speed_YardsPerSecond,
            Speed_YardsPerMinute,
            Speed_YardsPerHour,
            Speed_MilesPerSecond,
            Speed_MilesPerMinute,
            Speed_MilesPerHour,
            Speed_Knots,
            Speed_MachNumber
        };
        /// <summary>
        /// All 12 rotational-speed units, grouped as revolutions, degrees, radians and gradians,
        /// each in per-second, per-minute and per-hour form.
        /// </summary>
        private static List<Unit> CategoryList_rotationalspeed = new List<Unit>()
        {
            RotationalSpeed_RevolutionsPerSecond,
            RotationalSpeed_RevolutionsPerMinute,
            RotationalSpeed_RevolutionsPerHour,
            RotationalSpeed_DegreesPerSecond,
            RotationalSpeed_DegreesPerMinute,
            RotationalSpeed_DegreesPerHour,
            RotationalSpeed_RadiansPerSecond,
            RotationalSpeed_RadiansPerMinute,
            RotationalSpeed_RadiansPerHour,
            RotationalSpeed_GradiansPerSecond,
            RotationalSpeed_GradiansPerMinute,
            RotationalSpeed_GradiansPerHour
        };
        /// <summary>
        /// Five angle units, with the base (degrees) first.
        /// </summary>
        private static List<Unit> CategoryList_angle = new List<Unit>()
        {
            Angle_Degrees,
            Angle_Radians,
            Angle_Gradians,
            Angle_Minutes,
            Angle_Seconds
        };
        /// <summary>
        /// Three acceleration units; the base, standard gravity, comes last.
        /// </summary>
        private static List<Unit> CategoryList_acceleration = new List<Unit>()
        {
            Acceleration_MetersPerSecondPersecond,
            Acceleration_FeetPerSecondPersecond,
            Acceleration_Gravity
        };
        /// <summary>
        /// Celsius, Fahrenheit and Kelvin; only these three offset-based units make up the
        /// category.
        /// </summary>
        private static List<Unit> CategoryList_temperature = new List<Unit>()
        {
            Temperature_DegreesCelsius,
            Temperature_DegreesFahrenheit,
            Temperature_DegreesKelvin
        };
        /// <summary>
        /// All 13 pressure units, including the hectopascal and millibar pair, which convert
        /// one-to-one.
        /// </summary>
        private static List<Unit> CategoryList_pressure = new List<Unit>()
        {
            Pressure_Millibar,
            Pressure_Bar,
            Pressure_MillimetersOfMercury,
            Pressure_MillimetersOfWater,
            Pressure_InchesOfMercury,
            Pressure_InchesOfWater,
            Pressure_Pascals,
            Pressure_HectoPascals,
            Pressure_KiloPascals,
            Pressure_MegaPascals,
            Pressure_KilogramsPerSquareCentimeter,
            Pressure_NewtonsPerSquareMeter,
            Pressure_PoundsPerSquareInch
        };
        /// <summary>
        /// Nine area units, from square millimeters to acres.
        /// </summary>
        private static List<Unit> CategoryList_area = new List<Unit>()
        {
            Area_SquareMillimeters,
            Area_SquareMeters,
            Area_SquareCentimeters,
            Area_SquareKilometers,
            Area_SquareInches,
            Area_SquareFeet,
            Area_SquareYards,
            Area_SquareMiles,
            Area_Acres
        };
        /// <summary>
        /// All 18 volume units: metric and cubic units first, then US/UK pairs for fluid ounces,
        /// pints, quarts and gallons.
        /// </summary>
        private static List<Unit> CategoryList_volume = new List<Unit>()
        {
            Volume_CubicMillimeters,
            Volume_CubicCentimeters,
            Volume_CubicMeters,
            Volume_CubicKilometers,
            Volume_Milliliters,
            Volume_Liters,
            Volume_CubicInches,
            Volume_CubicFeet,
            Volume_CubicYards,
            Volume_CubicMiles,
            Volume_FluidOuncesUS,
            Volume_FluidOuncesUK,
            Volume_PintsUS,
            Volume_PintsUK,
            Volume_QuartsUS,
            Volume_QuartsUK,
            Volume_GallonsUS,
            Volume_GallonsUK
        };
        /// <summary>
        /// Ten mass units, including troy ounces and troy pounds.
        /// </summary>
        private static List<Unit> CategoryList_weightormass = new List<Unit>()
        {
            WeightOrMass_Milligrams,
            WeightOrMass_Grams,
            WeightOrMass_Kilograms,
            WeightOrMass_MetricTons,
            WeightOrMass_Ounces,
            WeightOrMass_Pounds,
            WeightOrMass_TonsUS,
            WeightOrMass_TonsUK,
            WeightOrMass_TroyOunces,
            WeightOrMass_TroyPounds
        };
        /// <summary>
        /// Nine torque units across the newton, force-gram, force-kilogram, pound and ounce
        /// families.
        /// </summary>
        private static List<Unit> CategoryList_torque = new List<Unit>()
        {
            Torque_NewtonMeters,
            Torque_NewtonCentimeters,
            Torque_GramMeters,
            Torque_GramCentimeters,
            Torque_KilogramMeters,
            Torque_KilogramCentimeters,
            Torque_PoundFeet,
            Torque_PoundInches,
            Torque_OunceInches
        };
        /// <summary>
        /// Eleven energy units; joules and watt seconds both use the identity conversion.
        /// </summary>
        private static List<Unit> CategoryList_energyorwork = new List<Unit>()
        {
            EnergyOrWork_Joules,
            EnergyOrWork_Kilojoules,
            EnergyOrWork_Megajoules,
            EnergyOrWork_BritishThermalUnits,
            EnergyOrWork_Calories,
            EnergyOrWork_FootPounds,
            EnergyOrWork_InchPounds,
            EnergyOrWork_MeterKilograms,
            EnergyOrWork_WattSeconds,
            EnergyOrWork_WattHours,
            EnergyOrWork_KilowattHours
        };
        /// <summary>
        /// Five power units, including both horsepower kinds.
        /// </summary>
        private static List<Unit> CategoryList_power = new List<Unit>()
        {
            Power_Watts,
            Power_Kilowatts,
            Power_Megawatts,
            Power_MechanicalHorsepower,
            Power_MetricHorsepower
        };
        /// <summary>
        /// Ten time units, from nanoseconds to calendar years.
        /// </summary>
        private static List<Unit> CategoryList_time = new List<Unit>()
        {
            Time_Nanoseconds,
            Time_Microseconds,
            Time_Milliseconds,
            Time_Seconds,
            Time_Minutes,
            Time_Hours,
            Time_Days,
            Time_Weeks,
            Time_CalendarMonths,
            Time_CalendarYears
        };
        /// <summary>
        /// All 16 density units: six metric ones, then five pound-based and five ounce-based units.
        /// </summary>
        private static List<Unit> CategoryList_density = new List<Unit>()
        {
            Density_MilligramsPerCubicMeter,
            Density_GramsPerCubicMeter,
            Density_KilogramsPerCubicMeter,
            Density_MilligramsPerLiter,
            Density_GramsPerLiter,
            Density_KilogramsPerLiter,
            Density_PoundsPerCubicInch,
            Density_PoundsPerCubicFoot,
            Density_PoundsPerCubicYard,
            Density_PoundsPerGallonUS,
            Density_PoundsPerGallonUK,
            Density_OuncesPerCubicInch,
            Density_OuncesPerCubicFoot,
            Density_OuncesPerCubicYard,
            Density_OuncesPerGallonUS,
            Density_OuncesPerGallonUK
        };
        /// <summary>
        /// Twelve mass flow units: grams, kilograms, ounces and pounds, each per second, minute and
        /// hour.
        /// </summary>
        private static List<Unit> CategoryList_massflowrate = new List<Unit>()
        {
            MassFlowRate_GramsPerSecond,
            MassFlowRate_GramsPerMinute,
            MassFlowRate_GramsPerHour,
            MassFlowRate_KilogramsPerSecond,
            MassFlowRate_KilogramsPerMinute,
            MassFlowRate_KilogramsPerHour,
            MassFlowRate_OuncesPerSecond,
            MassFlowRate_OuncesPerMinute,
            MassFlowRate_OuncesPerHour,
            MassFlowRate_PoundsPerSecond,
            MassFlowRate_PoundsPerMinute,
            MassFlowRate_PoundsPerHour
        };
        /// <summary>
        /// All 27 volume flow units; US and UK gallon rates alternate within each time base.
        /// </summary>
        private static List<Unit> CategoryList_volumeflowrate = new List<Unit>()
        {
            VolumeFlowRate_CubicMillimetersPerSecond,
            VolumeFlowRate_CubicMillimetersPerMinute,
            VolumeFlowRate_CubicMillimetersPerHour,
            VolumeFlowRate_CubicCentimetersPerSecond,
            VolumeFlowRate_CubicCentimetersPerMinute,
            VolumeFlowRate_CubicCentimetersPerHour,
            VolumeFlowRate_CubicMetersPerSecond,
            VolumeFlowRate_CubicMetersPerMinute,
            VolumeFlowRate_CubicMetersPerHour,
            VolumeFlowRate_MillilitersPerSecond,
            VolumeFlowRate_MillilitersPerMinute,
            VolumeFlowRate_MillilitersPerHour,
            VolumeFlowRate_LitersPerSecond,
            VolumeFlowRate_LitersPerMinute,
            VolumeFlowRate_LitersPerHour,
            VolumeFlowRate_CubicInchesPerSecond,
            VolumeFlowRate_CubicInchesPerMinute,
            VolumeFlowRate_CubicInchesPerHour,
            VolumeFlowRate_CubicFeetPerSecond,
            VolumeFlowRate_CubicFeetPerMinute,
            VolumeFlowRate_CubicFeetPerHour,
            VolumeFlowRate_GallonsUSPerSecond,
            VolumeFlowRate_GallonsUKPerSecond,
            VolumeFlowRate_GallonsUSPerMinute,
            VolumeFlowRate_GallonsUKPerMinute,
            VolumeFlowRate_GallonsUSPerHour,
            VolumeFlowRate_GallonsUKPerHour
        };
        /// <summary>
        /// Six fuel-economy units; three of them use reciprocal conversions and three use plain
        /// factors.
        /// </summary>
        private static List<Unit> CategoryList_fueleconomy = new List<Unit>()
        {
            FuelEconomy_MilesPerGallonUS,
            FuelEconomy_MilesPerGallonUK,
            FuelEconomy_KilometersPerLiter,
            FuelEconomy_LitersPer100Kilometers,
            FuelEconomy_GallonsUSPer100Miles,
            FuelEconomy_GallonsUKPer100Miles,
            
        };
        /// <summary>
        /// Millivolts and volts.
        /// </summary>
        private static List<Unit> CategoryList_voltage = new List<Unit>()
        {
            Voltage_Millivolts,
            Voltage_Volts
        };
        /// <summary>
        /// Microamps, milliamps and amps.
        /// </summary>
        private static List<Unit> CategoryList_current = new List<Unit>()
        {
            Current_Microamps,
            Current_Milliamps,
            Current_Amps
        };
        /// <summary>
        /// Ohms and megaohms.
        /// </summary>
        private static List<Unit> CategoryList_resistance = new List<Unit>()
        {
            Resistance_Ohms,
            Resistance_MegaOhms
        };
        /// <summary>
        /// Farads only.
        /// </summary>
        private static List<Unit> CategoryList_capacitance = new List<Unit>()
        {
            Capacitance_Farads
        };
        /// <summary>
        /// Coulombs, milliamp hours and amp hours.
        /// </summary>
        private static List<Unit> CategoryList_electriccharge = new List<Unit>()
        {
            ElectricCharge_Coulombs,
            ElectricCharge_MilliampHours,
            ElectricCharge_AmpHours
        };
        /// <summary>
        /// The single beats-per-minute unit.
        /// </summary>
        private static List<Unit> CategoryList_period_heartrate = new List<Unit>() 
        {
            Period_HeartRate
        };
        /// <summary>
        /// Hertz through gigahertz, in powers of 1000.
        /// </summary>
        private static List<Unit> CategoryList_frequency = new List<Unit>()
        {
            Frequency_Hertz,
            Frequency_Kilohertz,
            Frequency_Megahertz,
            Frequency_Gigahertz
        };
        /// <summary>
        /// Declared after every list for the same initialization-order reason. It holds the 30
        /// categories listed here. A category missing from it makes GetListForCategory throw and is
        /// skipped by GetUnit, and a new unit must also be added to its category's list or neither
        /// method will find it. The lists are mutable List&lt;Unit&gt; objects, but callers only
        /// ever get read-only views of them.
        /// </summary>
        private static Dictionary<UnitCategory, List<Unit>> CategoryToListDictionary = new Dictionary<UnitCategory, List<Unit>>()
        {
            { UnitCategory.none, CategoryList_none },
            { UnitCategory.percent, CategoryList_percent },
            { UnitCategory.counts, CategoryList_counts },
            { UnitCategory.ratio, CategoryList_ratio },
            { UnitCategory.distance, CategoryList_distance },
            { UnitCategory.circumference, CategoryList_circumference },
            { UnitCategory.speed, CategoryList_speed },
            { UnitCategory.rotationalspeed, CategoryList_rotationalspeed },
            { UnitCategory.angle, CategoryList_angle },
            { UnitCategory.acceleration, CategoryList_acceleration },
            { UnitCategory.temperature, CategoryList_temperature },
            { UnitCategory.pressure, CategoryList_pressure },
            { UnitCategory.area, CategoryList_area },
            { UnitCategory.volume, CategoryList_volume },
            { UnitCategory.weightormass, CategoryList_weightormass },
            { UnitCategory.torque, CategoryList_torque },
            { UnitCategory.energyorwork, CategoryList_energyorwork },
            { UnitCategory.power, CategoryList_power },
            { UnitCategory.time, CategoryList_time },
            { UnitCategory.density, CategoryList_density },
            { UnitCategory.massflowrate, CategoryList_massflowrate },
            { UnitCategory.volumeflowrate, CategoryList_volumeflowrate },
            { UnitCategory.fueleconomy, CategoryList_fueleconomy },
            { UnitCategory.voltage, CategoryList_voltage },
            { UnitCategory.current, CategoryList_current },
            { UnitCategory.resistance, CategoryList_resistance },
            { UnitCategory.capacitance, CategoryList_capacitance },
            { UnitCategory.electriccharge, CategoryList_electriccharge },
            { UnitCategory.period_heartrate, CategoryList_period_heartrate },
            { UnitCategory.frequency, CategoryList_frequency },
        };
        /// <summary>
        /// Converts in two steps. This unit's ConvertToBase moves Value into the category base,
        /// then the target unit's ConvertFromBase moves it out. For example,
        /// Distance_Miles.ConvertTo(3, Distance_Feet) gives 3 × 1609.34 = 4828.02 m, then × 3.28084
        /// ≈ 15840.0 ft. Nothing checks that ToUnit has this unit's category, and bases differ per
        /// category, so the caller must ensure the categories match. A null ToUnit throws
        /// NullReferenceException.
        /// </summary>
        public double ConvertTo(double Value, Unit ToUnit)
        {
            // Because the intermediate value is always a base-unit number, offset units work as
            // well: Temperature_DegreesFahrenheit.ConvertTo(32, Temperature_DegreesKelvin) goes 32
            // → 0 °C → 273.15 K.
            return ToUnit.ConvertFromBase(this.ConvertToBase(Value));
        }
        /// <summary>
        /// Looks the category up in the dictionary and wraps its list in a ReadOnlyCollection, so
        /// callers can enumerate or index the units in list order but cannot add or remove any. The
        /// wrapper is a view over the shared static list, not a copy. A category absent from the
        /// dictionary makes the indexer throw KeyNotFoundException.
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<Unit> GetListForCategory(UnitCategory Category)
        {
            return CategoryToListDictionary[Category].AsReadOnly();
        }
        /// <summary>
        /// Finds a unit by its display name. It scans every category list and returns the first
        /// unit whose LongString equals the argument exactly; the comparison is ordinal and
        /// case-sensitive, so 'meters' matches but 'Meters' does not. It returns null when nothing
        /// matches, including for a null argument, since every LongString defined here is non-null.
        /// Each call is a linear search over all units.
        /// </summary>
        public static Unit GetUnit(string LongString)
        {
            foreach (var kv in CategoryToListDictionary)
            {
                // List.Find returns the first element that satisfies the predicate, or null for a
                // reference type when none does; the null check below depends on that.
                var v = kv.Value.Find((u) => u.LongString == LongString);
                // Returns on the first match, so if two categories ever held the same LongString,
                // the one the dictionary enumerates first would be returned.
                if (v != null) return v;
            }
            // Reached only after every list has been searched without a match; callers must handle
            // the null result.
            return null;
        }
    }
}
