/*
 * Each of the five host entry points passes its arguments unchanged to the Dashboard method of the
 * same name with an Internal suffix, and returns that method's StatusCode as is; the host picks
 * the dashboard window and gauge ids.
 */
using System;

namespace VividGaugeIntLib
{
  /// <summary>
  /// The entry points the native host calls: a gauge dashboard in its window and the gauges on it.
  /// </summary>
  public static class Exports
  {
    public static StatusCode CreateDashboard(IntPtr hWndParent, string strDashboardSettings, out IntPtr hWndDashboard)
    {
      return Dashboard.CreateDashboardInternal(hWndParent, strDashboardSettings, out hWndDashboard);
    }

    public static StatusCode DestroyDashboard(IntPtr hWndDashboard)
    {
      return Dashboard.DestroyDashboardInternal(hWndDashboard);
    }

    /// <summary>
    /// Unlike CreateDashboard, this takes a raw pointer rather than an out parameter, so any id
    /// written back goes through pGaugeId.
    /// </summary>
    public static StatusCode CreateGauge(IntPtr hWndDashboard, string strGaugeSettings, IntPtr pGaugeId)
    {
      return Dashboard.CreateGaugeInternal(hWndDashboard, strGaugeSettings, pGaugeId);
    }

    public static StatusCode UpdateGauge(IntPtr hWndDashboard, int GaugeId, double Value)
    {
      return Dashboard.UpdateGaugeInternal(hWndDashboard, GaugeId, Value);
    }

    public static StatusCode DestroyGauge(IntPtr hWndDashboard, int GaugeId)
    {
      return Dashboard.DestroyGaugeInternal(hWndDashboard, GaugeId);
    }
  }
}
