/*
 * Groups gauge options into categories; DigitalDisplay is the LCD readout.
 */
namespace EvraNo.Gauges
{ 
    public enum DlGaugeOptionCategory
    {
        Title,
        Subtitle,
        DialGauge,
        Frame,
        Face,

        TickMarks,
        Pointer,
        DigitalDisplay, // LCD
    }
}
