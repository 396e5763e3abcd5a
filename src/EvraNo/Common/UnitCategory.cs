namespace EvraNo.Common
{
    /// <summary>
    /// The category model for the dimensionality of the measurement
    /// </summary>
    public enum UnitCategory
    {
        /// <summary>
        /// This is a value with no valid units (index, place value, text, etc)
        /// </summary>
        [DisplayName("None")]
        none,

        /// <summary>
        /// A measurement of percent, 0.0 - 100.0
        /// </summary>
        [DisplayName("Percent")]
        percent,

        /// <summary>
        /// Displayed as a count or count per unit. Used for raw ADC or similar (typically read-only) measurements.
        /// <para>Examples: Raw AFR or Lambda ADC counts, CAN filter board ADC counts, etc</para>
        /// </summary>
        [DisplayName("Counts")]
        counts,

        /// <summary>
        /// A mathematical ratio, can be displayed as "1:47" or "0.9:1".
        /// <para>Examples: 14.7:1 AFR, 0.8:1 Lambda ratio</para>
        /// </summary>
        [DisplayName("Ratio")]
        ratio,

        /// <summary>
        /// A measurement of distance, like inches or meters
        /// <para>Other examples: diameter, area, wheel rotation</para>
        /// </summary>
        [DisplayName("Distance")]
        distance,

        /// <summary>
        /// A measurement of circumference, like revolutions-per-kilometer
        /// </summary>
        [DisplayName("Circumference")]
        circumference,

        /// <summary>
        /// A measurement of speed (distance/time)
        /// </summary>
        [DisplayName("Speed")]
        speed,

        /// <summary>
        /// A measurement of rotational speed (rotation/time)
        /// </summary>
        [DisplayName("Rotational Speed")]
        rotationalspeed,

        /// <summary>
        /// A measurement of angle
        /// </summary>
        [DisplayName("Angle")]
        angle,

        /// <summary>
        /// A measurement of acceleration (distance/time2)
        /// </summary>
        [DisplayName("Acceleration")]
        acceleration,

        /// <summary>
        /// A measurement of temperature 
        /// </summary>
        [DisplayName("Temperature")]
        temperature,

        /// <summary>
        /// A measurement of pressure force per unit area, dynamic or static.
        /// </summary>
        [DisplayName("Pressure")]
        pressure,

        /// <summary>
        /// A measurement of area
        /// </summary>
        [DisplayName("Area")]
        area,

        /// <summary>
        /// A measurement of volume
        /// </summary>
        [DisplayName("Volume")]
        volume,

        /// <summary>
        /// A measurement of weight or mass 
        /// </summary>
        [DisplayName("Weight or Mass")]
        weightormass,

        /// <summary>
        /// A measurement of torque (rotational force).
        /// </summary>
        [DisplayName("Torque")]
        torque,

        /// <summary>
        /// A measurement of energy or work.
        /// <para>Examples: kJ, kcal, BTU, kWh, MJ</para>
        /// </summary>
        [DisplayName("Energy or Work")]
        energyorwork,

        /// <summary>
        /// A measurement of power -or- energy per unit of time
        /// </summary>
        [DisplayName("Power")]
        power,

        /// <summary>
        /// A unit of time.
        /// <para>Examples: seconds, minutes, hours, days, weeks, months, years</para>
        /// </summary>
        [DisplayName("Time")]
        time,

        /// <summary>
        /// A measurement of density.
        /// <para>Examples: mg/m^3, kg/m^3, kg/L, Tonnes/gal, mg/L</para>
        /// </summary>
        [DisplayName("Density")]
        density,

        /// <summary>
        /// A mass flow rate (mass/time)
        /// </summary>
        [DisplayName("Mass Flow Rate")]
        massflowrate,

        /// <summary>
        /// A measurement of volume flow rate (volume/time)
        /// </summary>
        [DisplayName("Volume Flow Rate")]
        volumeflowrate,

        /// <summary>
        /// A measurement of fuel consumption/mileage
        /// </summary>
        [DisplayName("Fuel Consumption")]
        fueleconomy,

        /// <summary>
        /// A measurement of electrical potential (Voltage)
        /// </summary>
        [DisplayName("Electrical Potential")]
        voltage,

        /// <summary>
        /// A measurement of electrical current (Amperage)
        /// </summary>
        [DisplayName("Electrical Current")]
        current,

        /// <summary>
        /// A measurement of electrical resistance
        /// </summary>
        [DisplayName("Electrical Resistance")]
        resistance,

        /// <summary>
        /// A measurement of electrical capacitance
        /// </summary>
        [DisplayName("Electrical Capacitance")]
        capacitance,

        /// <summary>
        /// A measurement of electrical capacity
        /// </summary>
        [DisplayName("Electrical Capacity")]
        electriccharge,

        /// <summary>
        /// This is the only category name that itself holds an underscore. It equals the whole
        /// UnitId name Period_HeartRate when case is ignored, not just the part before that name's
        /// underscore as the other categories do. Its implicit value is 28, and frequency follows
        /// as 29. Inserting a member above it would shift both numbers.
        /// </summary>
        [DisplayName("Heart Rate")]
        period_heartrate,

        /// <summary>
        /// A measurement of cyclic frequency
        /// </summary>
        [DisplayName("Frequency")]
        frequency,
    }
}
