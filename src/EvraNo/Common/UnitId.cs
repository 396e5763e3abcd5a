namespace EvraNo.Common
{
    public enum UnitId
    {
        /// <summary>
        /// The unit is not valid
        /// </summary>
        None,

        /// <summary>
        /// Value is a percentage: 0.0 - 100.0%
        /// </summary>
        Percent,

        /// <summary>
        /// Value is a count or count per second.
        /// <para>Examples: Raw AFR ADC counts, CAN message counter, Bytes, etc</para>
        /// <para> ..this is not a fractional ZO (0 to 1) value, but it can be a TO cent value (%)</para>
        /// </summary>
        Counts,

        /// <summary>
        /// Ratio of value:1
        /// <para>Examples: 14.7:1 AFR, 0.85:1 lambda ratio</para>
        /// </summary>
        Ratio_ToOne,

        // Special ratios for lambda-derived AFR calculations.

        /// <summary>
        /// The ratio-to-one value is calibrated as Air to gasoline fuel mixture (i.e. 14.7 X to 1)
        /// </summary>
        Ratio_ToOnePartGasoline,

        /// <summary>
        /// The ratio-to-one value is calibrated as Air to diesel fuel mixture (i.e. 14.6 X to 1)
        /// </summary>
        Ratio_ToOnePartDiesel,

        /// <summary>
        /// The ratio-to-one value is calibrated as Air to ethanol fuel mixture (i.e. 9.0 X to 1)
        /// </summary>
        Ratio_ToOnePartEthanol,

        /// <summary>
        /// The ratio-to-one value is calibrated as Air to E85 fuel mixture (i.e. 9.8 X to 1)
        /// </summary>
        Ratio_ToOnePartE85,

        /// <summary>
        /// Value is a Lambda ratio
        /// <para>Examples: Lambda 0.87, lambda ratio 1.3</para>
        /// </summary>
        Ratio_Lambda,


        /// <summary>
        /// Distance in millimeters
        /// </summary>
        Distance_Millimeters,

        /// <summary>
        /// Distance in centimeters
        /// </summary>
        Distance_Centimeters,

        /// <summary>
        /// Distance in meters
        /// </summary>
        Distance_Meters,

        /// <summary>
        /// Distance in kilometers
        /// </summary>
        Distance_Kilometers,

        /// <summary>
        /// Distance is English inches
        /// </summary>
        Distance_Inches,

        /// <summary>
        /// Distance is English feet
        /// </summary>
        Distance_Feet,

        /// <summary>
        /// Distance is English yards
        /// </summary>
        Distance_Yards,

        /// <summary>
        /// Distance is English miles
        /// </summary>
        Distance_Miles,

        /// <summary>
        /// Circumference of revolutions per kilometer
        /// </summary>
        Circumference_RevolutionsPerKilometer,

        /// <summary>
        /// Circumference of revolutions per mile
        /// </summary>
        Circumference_RevolutionsPerMile,


        /// <summary>
        /// Units of Millimeters per Second
        /// </summary>
        Speed_MillimetersPerSecond,

        /// <summary>
        /// Units of Millimeters per Minute
        /// </summary>
        Speed_MillimetersPerMinute,

        /// <summary>
        /// Units of Millimeters per Hour
        /// </summary>
        Speed_MillimetersPerHour,

        /// <summary>
        /// Units of Centimeters per Second
        /// </summary>
        Speed_CentimetersPerSecond,

        /// <summary>
        /// Units of Centimeters per Minute
        /// </summary>
        Speed_CentimetersPerMinute,

        /// <summary>
        /// Units of Centimeters per Hour
        /// </summary>
        Speed_CentimetersPerHour,

        /// <summary>
        /// Units of Meters per Second
        /// </summary>
        Speed_MetersPerSecond,

        /// <summary>
        /// Units of Meters per Minute
        /// </summary>
        Speed_MetersPerMinute,

        /// <summary>
        /// Units of Meters per Hour
        /// </summary>
        Speed_MetersPerHour,

        /// <summary>
        /// Units of Kilometers per Second
        /// </summary>
        Speed_KilometersPerSecond,

        /// <summary>
        /// Units of Kilometers per Minute
        /// </summary>
        Speed_KilometersPerMinute,

        /// <summary>
        /// Units of Kilometers per Hour
        /// </summary>
        Speed_KilometersPerHour,

        /// <summary>
        /// Units of English inches per second
        /// </summary>
        Speed_InchesPerSecond,

        /// <summary>
        /// Units of English inches per minute
        /// </summary>
        Speed_InchesPerMinute,

        /// <summary>
        /// Units of English inches per hour
        /// </summary>
        Speed_InchesPerHour,

        /// <summary>
        /// Speed of English feet per second
        /// </summary>
        Speed_FeetPerSecond,

        /// <summary>
        /// Speed of English feet per minute
        /// </summary>
        Speed_FeetPerMinute,

        /// <summary>
        /// Speed of English feet per hour
        /// </summary>
        Speed_FeetPerHour,

        /// <summary>
        /// Speed of English yards per second
        /// </summary>
        Speed_YardsPerSecond,

        /// <summary>
        /// Speed of English yards per minute
        /// </summary>
        Speed_YardsPerMinute,

        /// <summary>
        /// Speed of English yards per hour
        /// </summary>
        Speed_YardsPerHour,

        /// <summary>
        /// Speed of English miles per second
        /// </summary>
        Speed_MilesPerSecond,

        /// <summary>
        /// Speed of English miles per minute
        /// </summary>
        Speed_MilesPerMinute,

        /// <summary>
        /// Speed of English miles per hour
        /// </summary>
        Speed_MilesPerHour,


        /// <summary>
        /// A knot is one nautical mile (1852 m) per hour, so 1 knot is 1.852 km/h. Its implicit
        /// value is 43.
        /// </summary>
        Speed_Knots,

        /// <summary>
        /// Mach is a ratio to the speed of sound, which varies with the medium and its temperature.
        /// So no single fixed factor links it to the other speed units. Its implicit value is 44.
        /// </summary>
        Speed_MachNumber,


        /// <summary>
        /// Rotational speed of revolutions per second
        /// </summary>
        RotationalSpeed_RevolutionsPerSecond,

        /// <summary>
        /// Rotational speed of revolutions per minute
        /// </summary>
        RotationalSpeed_RevolutionsPerMinute,

        /// <summary>
        /// Rotational speed of revolutions per hour
        /// </summary>
        RotationalSpeed_RevolutionsPerHour,

        /// <summary>
        /// Rotational speed of degrees per second
        /// </summary>
        RotationalSpeed_DegreesPerSecond,

        /// <summary>
        /// Rotational speed of degrees per minute
        /// </summary>
        RotationalSpeed_DegreesPerMinute,

        /// <summary>
        /// Rotational speed of degrees per hour
        /// </summary>
        RotationalSpeed_DegreesPerHour,

        /// <summary>
        /// Rotational speed of radians per second
        /// </summary>
        RotationalSpeed_RadiansPerSecond,

        /// <summary>
        /// Rotational speed of radians per minute
        /// </summary>
        RotationalSpeed_RadiansPerMinute,

        /// <summary>
        /// Rotational speed of radians per hour
        /// </summary>
        RotationalSpeed_RadiansPerHour,

        /// <summary>
        /// Rotational speed of gradians per second
        /// </summary>
        RotationalSpeed_GradiansPerSecond,

        /// <summary>
        /// Rotational speed of gradians per minute
        /// </summary>
        RotationalSpeed_GradiansPerMinute,

        /// <summary>
        /// Rotational speed of gradians per hour
        /// </summary>
        RotationalSpeed_GradiansPerHour,


        /// <summary>
        /// A measurement of angle in degrees
        /// </summary>
        Angle_Degrees,

        /// <summary>
        /// A measurement of angle in radians
        /// </summary>
        Angle_Radians,

        /// <summary>
        /// A measurement of angle in gradians
        /// </summary>
        Angle_Gradians,

        /// <summary>
        /// A measurement of angle in minutes
        /// </summary>
        Angle_Minutes,

        /// <summary>
        /// A measurement of angle in seconds
        /// </summary>
        Angle_Seconds,


        /// <summary>
        /// A measurement of acceleration in meters-per-second-per-second
        /// </summary>
        Acceleration_MetersPerSecondPersecond,

        /// <summary>
        /// A measurement of acceleration in feet-per-second-per-second
        /// </summary>
        Acceleration_FeetPerSecondPersecond,

        /// <summary>
        /// A measurement of acceleration relative to the force of gravity
        /// </summary>
        Acceleration_Gravity,

        /// <summary>
        /// A measurement of temperature in Celsius
        /// </summary>
        Temperature_DegreesCelsius,

        /// <summary>
        /// A measurement of temperature in Fahrenheit
        /// </summary>
        Temperature_DegreesFahrenheit,

        /// <summary>
        /// A measurement of temperature in Kelvins
        /// </summary>
        Temperature_DegreesKelvin,


        /// <summary>
        /// A measurement of pressure in millibars
        /// </summary>
        Pressure_Millibar,

        /// <summary>
        /// A measurement of pressure in bar
        /// </summary>
        Pressure_Bar,

        /// <summary>
        /// A measurement of pressure in mmHg
        /// </summary>
        Pressure_MillimetersOfMercury,

        /// <summary>
        /// A measurement of pressure in mmH2O
        /// </summary>
        Pressure_MillimetersOfWater,

        /// <summary>
        /// A measurement of pressure in inHg
        /// </summary>
        Pressure_InchesOfMercury,

        /// <summary>
        /// A measurement of pressure in inH2O
        /// </summary>
        Pressure_InchesOfWater,

        /// <summary>
        /// A measurement of pressure in pascals
        /// </summary>
        Pressure_Pascals,

        /// <summary>
        /// A measurement of pressure in hectopascals
        /// </summary>
        Pressure_HectoPascals,

        /// <summary>
        /// A measurement of pressure in kilopascals
        /// </summary>
        Pressure_KiloPascals,

        /// <summary>
        /// A measurement of pressure in megapascals
        /// </summary>
        Pressure_MegaPascals,

        /// <summary>
        /// A measurement of pressure in kilograms-per-square-centimeter
        /// </summary>
        Pressure_KilogramsPerSquareCentimeter,

        /// <summary>
        /// A measurement of pressure in newtons-per-square-meter
        /// </summary>
        Pressure_NewtonsPerSquareMeter,

        /// <summary>
        /// A measurement of pressure in pounds-per-square-inch
        /// </summary>
        Pressure_PoundsPerSquareInch,

        /// <summary>
        /// A measurement of an area in square millimeters
        /// </summary>
        Area_SquareMillimeters,

        /// <summary>
        /// A measurement of an area in square meters
        /// </summary>
        Area_SquareMeters,

        /// <summary>
        /// A measurement of an area in square centimeters
        /// </summary>
        Area_SquareCentimeters,

        /// <summary>
        /// A measurement of an area in square kilometers
        /// </summary>
        Area_SquareKilometers,

        /// <summary>
        /// A measurement of an area in square English inches
        /// </summary>
        Area_SquareInches,

        /// <summary>
        /// A measurement of an area in square English feet
        /// </summary>
        Area_SquareFeet,

        /// <summary>
        /// A measurement of an area in square English yards
        /// </summary>
        Area_SquareYards,

        /// <summary>
        /// A measurement of an area in square English miles
        /// </summary>
        Area_SquareMiles,

        /// <summary>
        /// A measurement of an area in English acres
        /// </summary>
        Area_Acres,

        /// <summary>
        /// A measurement of a volume in cubic millimeters
        /// </summary>
        Volume_CubicMillimeters,

        /// <summary>
        /// A measurement of a volume in cubic centimeters
        /// </summary>
        Volume_CubicCentimeters,

        /// <summary>
        /// A measurement of a volume in cubic meters
        /// </summary>
        Volume_CubicMeters,

        /// <summary>
        /// A measurement of a volume in cubic kilometers
        /// </summary>
        Volume_CubicKilometers,

        /// <summary>
        /// A measurement of a volume in milliliters
        /// </summary>
        Volume_Milliliters,

        /// <summary>
        /// A measurement of a volume in liters (I)
        /// </summary>
        Volume_Liters,

        /// <summary>
        /// A measurement of a volume in English cubic inches (or cu.in)
        /// </summary>
        Volume_CubicInches,

        /// <summary>
        /// A measurement of a volume in English cubic feet (or cu.ft)
        /// </summary>
        Volume_CubicFeet,

        /// <summary>
        /// A measurement of a volume in English cubic yards (or cu.yd)
        /// </summary>
        Volume_CubicYards,

        /// <summary>
        /// A measurement of a volume in English cubic miles
        /// </summary>
        Volume_CubicMiles,

        /// <summary>
        /// A measurement of a volume in English FL ounces (U.S.)
        /// </summary>
        Volume_FluidOuncesUS,

        /// <summary>
        /// A measurement of a volume in English FL ounces (U.K.)
        /// </summary>
        Volume_FluidOuncesUK,

        /// <summary>
        /// A measurement of a volume in English liquid pints (U.S.)
        /// </summary>
        Volume_PintsUS,

        /// <summary>
        /// A measurement of a volume in English liquid pints (U.K.)
        /// </summary>
        Volume_PintsUK,

        /// <summary>
        /// A measurement of a volume in English liquid quarts (U.S.)
        /// </summary>
        Volume_QuartsUS,

        /// <summary>
        /// A measurement of a volume in English liquid quarts (U.K.)
        /// </summary>
        Volume_QuartsUK,

        /// <summary>
        /// A measurement of a volume in English gallons (U.S.)
        /// </summary>
        Volume_GallonsUS,

        /// <summary>
        /// A measurement of a volume in English gallons (U.K.)
        /// </summary>
        Volume_GallonsUK,


        /// <summary>
        /// A measurement of a weight or mass in milligrams
        /// </summary>
        WeightOrMass_Milligrams,

        /// <summary>
        /// A measurement of a weight or mass in Grams
        /// </summary>
        WeightOrMass_Grams,

        /// <summary>
        /// A measurement of a weight or mass in Kilograms
        /// </summary>
        WeightOrMass_Kilograms,

        /// <summary>
        /// A measurement of a weight or mass in metric tons
        /// </summary>
        WeightOrMass_MetricTons,

        /// <summary>
        /// A measurement of a weight or mass in ounces
        /// </summary>
        WeightOrMass_Ounces,

        /// <summary>
        /// A measurement of a weight or mass in pounds
        /// </summary>
        WeightOrMass_Pounds,

        /// <summary>
        /// A measurement of a weight or mass in tons (U.S.)
        /// </summary>
        WeightOrMass_TonsUS,

        /// <summary>
        /// A measurement of a weight or mass in tons (U.K.)
        /// </summary>
        WeightOrMass_TonsUK,

        /// <summary>
        /// A measurement of a weight or mass in troy ounces
        /// </summary>
        WeightOrMass_TroyOunces,

        /// <summary>
        /// A measurement of a weight or mass in troy pounds
        /// </summary>
        WeightOrMass_TroyPounds,


        /// <summary>
        /// A measurement of torque in Nm
        /// </summary>
        Torque_NewtonMeters,

        /// <summary>
        /// A measurement of torque in Newton-centimeters
        /// </summary>
        Torque_NewtonCentimeters,

        /// <summary>
        /// A measurement of torque in Gram-meters
        /// </summary>
        Torque_GramMeters,

        /// <summary>
        /// A measurement of torque in Gram-centimeters
        /// </summary>
        Torque_GramCentimeters,

        /// <summary>
        /// A measurement of torque in Kilogram-meters
        /// </summary>
        Torque_KilogramMeters,

        /// <summary>
        /// A measurement of torque in Kilogram-centimeters
        /// </summary>
        Torque_KilogramCentimeters,

        /// <summary>
        /// A measurement of torque in pound-feet
        /// </summary>
        Torque_PoundFeet,

        /// <summary>
        /// A measurement of torque in pound-inches
        /// </summary>
        Torque_PoundInches,

        /// <summary>
        /// A measurement of torque in ounce-inches
        /// </summary>
        Torque_OunceInches,


        /// <summary>
        /// A unit of energy or work in Joules
        /// </summary>
        EnergyOrWork_Joules,

        /// <summary>
        /// A unit of energy or work in Kilojoules
        /// </summary>
        EnergyOrWork_Kilojoules,

        /// <summary>
        /// A unit of energy or work in Megajoules
        /// </summary>
        EnergyOrWork_Megajoules,

        /// <summary>
        /// A unit of energy or work in British Thermal Units
        /// </summary>
        EnergyOrWork_BritishThermalUnits,

        /// <summary>
        /// A unit of energy or work in kcal (also known as Calories or "Food calories" or "Large C")
        /// </summary>
        EnergyOrWork_Calories,

        /// <summary>
        /// A unit of energy or work in English FtLbs
        /// </summary>
        EnergyOrWork_FootPounds,

        /// <summary>
        /// A unit of energy or work in English InchPounds
        /// </summary>
        EnergyOrWork_InchPounds,

        /// <summary>
        /// A unit of energy or work in meter-kilograms
        /// </summary>
        EnergyOrWork_MeterKilograms,

        /// <summary>
        /// A unit of energy or work in watt-seconds
        /// </summary>
        EnergyOrWork_WattSeconds,

        /// <summary>
        /// A unit of energy or work in W*hr
        /// </summary>
        EnergyOrWork_WattHours,

        /// <summary>
        /// A unit of energy or work in kW*hr
        /// </summary>
        EnergyOrWork_KilowattHours,


        /// <summary>
        /// A measurement of power in Watts
        /// </summary>
        Power_Watts,

        /// <summary>
        /// A measurement of power in Kilowatts
        /// </summary>
        Power_Kilowatts,

        /// <summary>
        /// A measurement of power in Megawatts
        /// </summary>
        Power_Megawatts,

        /// <summary>
        /// A measurement of power in Mechanical horsepower
        /// </summary>
        Power_MechanicalHorsepower,

        /// <summary>
        /// A measurement of power in Metric horsepower
        /// </summary>
        Power_MetricHorsepower,


        /// <summary>
        /// A unit of time in Nanoseconds
        /// </summary>
        Time_Nanoseconds,

        /// <summary>
        /// A unit of time in microseconds
        /// </summary>
        Time_Microseconds,

        /// <summary>
        /// A unit of time in milliseconds
        /// </summary>
        Time_Milliseconds,

        /// <summary>
        /// A unit of time in seconds
        /// </summary>
        Time_Seconds,

        /// <summary>
        /// A unit of time in minutes
        /// </summary>
        Time_Minutes,

        /// <summary>
        /// A unit of time in hours
        /// </summary>
        Time_Hours,

        /// <summary>
        /// A unit of time in days
        /// </summary>
        Time_Days,

        /// <summary>
        /// A unit of time in weeks
        /// </summary>
        Time_Weeks,

        /// <summary>
        /// A unit of time in calendar months (for reading Arduino synchronized RTC)
        /// <para>WARNING: No time conversion is defined for Months</para>
        /// </summary>
        Time_CalendarMonths,

        /// <summary>
        /// A unit of time in calendar years (for reading Arduino Synchronized RTC)
        /// <para>WARNING: No time conversion is defined for Years</para>
        /// </summary>
        Time_CalendarYears,


        /// <summary>
        /// A measurement of density in mg/m^3
        /// </summary>
        Density_MilligramsPerCubicMeter,

        /// <summary>
        /// A measurement of density in g/m^3
        /// </summary>
        Density_GramsPerCubicMeter,

        /// <summary>
        /// A measurement of density in kg/m^3
        /// </summary>
        Density_KilogramsPerCubicMeter,

        /// <summary>
        /// A measurement of density in mg/L
        /// </summary>
        Density_MilligramsPerLiter,

        /// <summary>
        /// A measurement of density in g/L
        /// </summary>
        Density_GramsPerLiter,

        /// <summary>
        /// A measurement of density in kg/L
        /// </summary>
        Density_KilogramsPerLiter,

        /// <summary>
        /// A measurement of density in lb/in3
        /// </summary>
        Density_PoundsPerCubicInch,

        /// <summary>
        /// A measurement of density in lb/ft3
        /// </summary>
        Density_PoundsPerCubicFoot,

        /// <summary>
        /// A measurement of density in lb/yd3
        /// </summary>
        Density_PoundsPerCubicYard,

        /// <summary>
        /// A measurement of density in lb/gal(US)
        /// </summary>
        Density_PoundsPerGallonUS,

        /// <summary>
        /// A measurement of density in lb/gal(UK)
        /// </summary>
        Density_PoundsPerGallonUK,

        /// <summary>
        /// A measurement of density in oz/in3
        /// </summary>
        Density_OuncesPerCubicInch,

        /// <summary>
        /// A measurement of density in oz/ft3
        /// </summary>
        Density_OuncesPerCubicFoot,

        /// <summary>
        /// A measurement of density in oz/yd3
        /// </summary>
        Density_OuncesPerCubicYard,

        /// <summary>
        /// A measurement of density in oz/gal(US)
        /// </summary>
        Density_OuncesPerGallonUS,

        /// <summary>
        /// A measurement of density in oz/gal(UK)
        /// </summary>
        Density_OuncesPerGallonUK,


        /// <summary>
        /// A measurement of mass flow rate in g/sec
        /// </summary>
        MassFlowRate_GramsPerSecond,

        /// <summary>
        /// A measurement of mass flow rate in g/min
        /// </summary>
        MassFlowRate_GramsPerMinute,

        /// <summary>
        /// A measurement of mass flow rate in g/hr
        /// </summary>
        MassFlowRate_GramsPerHour,

        /// <summary>
        /// A measurement of mass flow rate in kg/s
        /// </summary>
        MassFlowRate_KilogramsPerSecond,

        /// <summary>
        /// A measurement of mass flow rate in kg/min
        /// </summary>
        MassFlowRate_KilogramsPerMinute,

        /// <summary>
        /// A measurement of mass flow rate in kg/hr
        /// </summary>
        MassFlowRate_KilogramsPerHour,

        /// <summary>
        /// A measurement of mass flow rate in oz/sec
        /// </summary>
        MassFlowRate_OuncesPerSecond,

        /// <summary>
        /// A measurement of mass flow rate in oz/min
        /// </summary>
        MassFlowRate_OuncesPerMinute,

        /// <summary>
        /// A measurement of mass flow rate in oz/hr
        /// </summary>
        MassFlowRate_OuncesPerHour,

        /// <summary>
        /// A measurement of mass flow rate in lb/sec
        /// </summary>
        MassFlowRate_PoundsPerSecond,

        /// <summary>
        /// A measurement of mass flow rate in lb/min
        /// </summary>
        MassFlowRate_PoundsPerMinute,

        /// <summary>
        /// A measurement of mass flow rate in lb/hr
        /// </summary>
        MassFlowRate_PoundsPerHour,


        /// <summary>
        /// A measurement of volume flow rate in mm3/sec
        /// </summary>
        VolumeFlowRate_CubicMillimetersPerSecond,

        /// <summary>
        /// A measurement of volume flow rate in mm3/min
        /// </summary>
        VolumeFlowRate_CubicMillimetersPerMinute,

        /// <summary>
        /// A measurement of volume flow rate in mm3/hr
        /// </summary>
        VolumeFlowRate_CubicMillimetersPerHour,

        /// <summary>
        /// A measurement of volume flow rate in cm3/sec
        /// </summary>
        VolumeFlowRate_CubicCentimetersPerSecond,

        /// <summary>
        /// A measurement of volume flow rate in cm3/min
        /// </summary>
        VolumeFlowRate_CubicCentimetersPerMinute,

        /// <summary>
        /// A measurement of volume flow rate in cm3/hr
        /// </summary>
        VolumeFlowRate_CubicCentimetersPerHour,

        /// <summary>
        /// A measurement of volume flow rate in m3/s
        /// </summary>
        VolumeFlowRate_CubicMetersPerSecond,

        /// <summary>
        /// A measurement of volume flow rate in m3/min
        /// </summary>
        VolumeFlowRate_CubicMetersPerMinute,

        /// <summary>
        /// A measurement of volume flow rate in m3/hr
        /// </summary>
        VolumeFlowRate_CubicMetersPerHour,

        /// <summary>
        /// A measurement of volume flow rate in ml/s
        /// </summary>
        VolumeFlowRate_MillilitersPerSecond,

        /// <summary>
        /// A measurement of volume flow rate in ml/min
        /// </summary>
        VolumeFlowRate_MillilitersPerMinute,

        /// <summary>
        /// A measurement of volume flow rate in ml/hr
        /// </summary>
        VolumeFlowRate_MillilitersPerHour,

        /// <summary>
        /// A measurement of volume flow rate in l/sec
        /// </summary>
        VolumeFlowRate_LitersPerSecond,

        /// <summary>
        /// A measurement of volume flow rate in l/min
        /// </summary>
        VolumeFlowRate_LitersPerMinute,

        /// <summary>
        /// A measurement of volume flow rate in l/hr
        /// </summary>
        VolumeFlowRate_LitersPerHour,

        /// <summary>
        /// A measurement of volume flow rate in in3/sec
        /// </summary>
        VolumeFlowRate_CubicInchesPerSecond,

        /// <summary>
        /// A measurement of volume flow rate in in3/min
        /// </summary>
        VolumeFlowRate_CubicInchesPerMinute,

        /// <summary>
        /// A measurement of volume flow rate in in3/hr
        /// </summary>
        VolumeFlowRate_CubicInchesPerHour,

        /// <summary>
        /// A measurement of volume flow rate in ft3/sec
        /// </summary>
        VolumeFlowRate_CubicFeetPerSecond,

        /// <summary>
        /// A measurement of volume flow rate in ft3/min
        /// </summary>
        VolumeFlowRate_CubicFeetPerMinute,

        /// <summary>
        /// A measurement of volume flow rate in ft3/hr
        /// </summary>
        VolumeFlowRate_CubicFeetPerHour,

        /// <summary>
        /// A measurement of volume flow rate in gal(US)/sec
        /// </summary>
        VolumeFlowRate_GallonsUSPerSecond,

        /// <summary>
        /// A measurement of volume flow rate in gal(UK)/sec
        /// </summary>
        VolumeFlowRate_GallonsUKPerSecond,

        /// <summary>
        /// A measurement of volume flow rate in gal(US)/min
        /// </summary>
        VolumeFlowRate_GallonsUSPerMinute,

        /// <summary>
        /// A measurement of volume flow rate in gal(UK)/min
        /// </summary>
        VolumeFlowRate_GallonsUKPerMinute,

        /// <summary>
        /// A measurement of volume flow rate in gal(US)/hr
        /// </summary>
        VolumeFlowRate_GallonsUSPerHour,

        /// <summary>
        /// A measurement of volume flow rate in gal(UK)/hr
        /// </summary>
        VolumeFlowRate_GallonsUKPerHour,


        /// <summary>
        /// A measurement of fuel economy in mpg(US)
        /// </summary>
        FuelEconomy_MilesPerGallonUS,

        /// <summary>
        /// A measurement of fuel economy in mpg(UK)
        /// </summary>
        FuelEconomy_MilesPerGallonUK,

        /// <summary>
        /// A measurement of fuel economy in km/L
        /// </summary>
        FuelEconomy_KilometersPerLiter,

        /// <summary>
        /// A measurement of fuel economy in L/100km
        /// </summary>
        FuelEconomy_LitersPer100Kilometers,

        /// <summary>
        /// A measurement of fuel economy in gal(US)/100mi
        /// </summary>
        FuelEconomy_GallonsUSPer100Miles,

        /// <summary>
        /// A measurement of fuel economy in gal(UK)/100mi
        /// </summary>
        FuelEconomy_GallonsUKPer100Miles,


        /// <summary>
        /// A measurement of voltage in milivolts (V*10^-3)
        /// </summary>
        Voltage_Millivolts,

        /// <summary>
        /// A measurement of voltage in volts
        /// </summary>
        Voltage_Volts,

        /// <summary>
        /// A measurement of current in microamps (A*10^-6)
        /// </summary>
        Current_Microamps,

        /// <summary>
        /// A measurement of current in miliamps (A*10^-3)
        /// </summary>
        Current_Milliamps,

        /// <summary>
        /// A measurement of current in amps (A)
        /// </summary>
        Current_Amps,

        /// <summary>
        /// A measurement of resistance in ohms (R)
        /// </summary>
        Resistance_Ohms,

        /// <summary>
        /// A measurement of resistance in Megaohms (R*10^+6)
        /// </summary>
        Resistance_MegaOhms,

        /// <summary>
        /// A measurement of capacitance in farads (F)
        /// </summary>
        Capacitance_Farads,

        /// <summary>
        /// A measurement of electrical charge in Coulombs (C)
        /// </summary>
        ElectricCharge_Coulombs,

        /// <summary>
        /// A measurement of electrical charge in mAh (capacity, milliampere hour)
        /// </summary>
        ElectricCharge_MilliampHours,

        /// <summary>
        /// A measurement of electrical charge in Ah (capacity, ampere hour)
        /// </summary>
        ElectricCharge_AmpHours,

        /// <summary>
        /// A measurement of period rate in "beats per minute" (Typically used for heart rates)
        /// </summary>
        Period_HeartRate,

        /// <summary>
        /// A measurement of frequency in cycles per second (Hertz)
        /// </summary>
        Frequency_Hertz,

        /// <summary>
        /// A measurement of frequency in Kilohertz (10^3 Hz)
        /// </summary>
        Frequency_Kilohertz,

        /// <summary>
        /// A measurement of frequency in Megahertz (10^6 Hz)
        /// </summary>
        Frequency_Megahertz,

        /// <summary>
        /// A measurement of frequency in Gigahertz (10^9 Hz)
        /// </summary>
        Frequency_Gigahertz,
    }
}
