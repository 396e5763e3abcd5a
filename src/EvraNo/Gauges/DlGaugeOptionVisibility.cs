/*
 * When an option is shown: always, never, or only for advanced users.
 */
namespace EvraNo.Gauges
{ 
    public enum DlGaugeOptionVisibility
    {
        VisibleAlways = 0,
        HiddenAlways = 1,
        VisibleAdvancedUser = 2
    }
}
