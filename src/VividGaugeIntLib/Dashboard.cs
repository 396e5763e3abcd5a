using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Controls;
using System.Windows.Media;
using EvraNo.Gauges;
using EvraNo.Graphics;
using SkiaSharp;

namespace VividGaugeIntLib
{
  /// <summary>
  /// Static entry points for the hosted gauge dashboard. All per-dashboard state lives in a
  /// DashboardInfo looked up by the page's window handle.
  /// </summary>
  class Dashboard
  {
    /// <summary>
    /// Dictionary of active dashboards, mapped to the page's window handle.
    /// </summary>
    static Dictionary<IntPtr, DashboardInfo> DashboardInfoMap = new Dictionary<IntPtr, DashboardInfo>();

    private class DashboardInfo
    {
      public DashboardVisualHost hostPage;
      /// <summary>
      /// The gauges are placed on this canvas, over the dashboard background.
      /// </summary>
      public Canvas gaugeCanvas;
      public Dictionary<int, DlGraphicsSKElement> Gauges = new Dictionary<int, DlGraphicsSKElement>();
      public int NextGaugeId = 1;
    }

    /// <summary>
    /// Creates a dashboard page in a host window from its settings JSON ("BackgroundColor").
    /// </summary>
    public static StatusCode CreateDashboardInternal(IntPtr hWndParent, string strDashboardSettings, out IntPtr hWndDashboard)
    {
      SKColor background = JsonHelper.GetColorValueWithDefault(strDashboardSettings, "BackgroundColor", SKColors.White);

      DashboardInfo dashboardInfo = new DashboardInfo();
      dashboardInfo.hostPage = DashboardVisualHost.CreateDashboardVisualHost(hWndParent, Color.FromArgb(background.Alpha, background.Red, background.Green, background.Blue));
      dashboardInfo.gaugeCanvas = new Canvas();

      // The wallpaper fills the page, and the gauges' canvas lies on top of it.
      Grid grid = new Grid();
      grid.Children.Add(new DlGraphicsSKElement(new DlDashboardBackgroundRenderer()));
      grid.Children.Add(dashboardInfo.gaugeCanvas);
      dashboardInfo.hostPage.Content = grid;

      hWndDashboard = dashboardInfo.hostPage.hwndSource.Handle;
      DashboardInfoMap.Add(hWndDashboard, dashboardInfo);
      return StatusCode.Success;
    }

    /// <summary>
    /// Destroys the dashboard page with its gauges.
    /// </summary>
    public static StatusCode DestroyDashboardInternal(IntPtr hWndDashboard)
    {
      DashboardInfo dashboardInfo;
      if (!DashboardInfoMap.TryGetValue(hWndDashboard, out dashboardInfo))
      {
        return StatusCode.Error_InvalidDashboard;
      }
      DashboardInfoMap.Remove(hWndDashboard);
      dashboardInfo.hostPage.hwndSource.Dispose();
      return StatusCode.Success;
    }

    /// <summary>
    /// Creates a gauge on a dashboard from its base64-encoded settings JSON: "Title", "Subtitle",
    /// "RangeMinimum", "RangeMaximum", "GaugeStyle" (a DlThemeStyle number) and its place and size
    /// on the page in pixels ("X", "Y", "Width", "Height"). The new gauge's id is written through
    /// pGaugeId.
    /// </summary>
    public static StatusCode CreateGaugeInternal(IntPtr hWndDashboard, string strGaugeSettings, IntPtr pGaugeId)
    {
      DashboardInfo dashboardInfo;
      if (!DashboardInfoMap.TryGetValue(hWndDashboard, out dashboardInfo))
      {
        return StatusCode.Error_InvalidDashboard;
      }

      string json = Encoding.UTF8.GetString(Convert.FromBase64String(strGaugeSettings));
      DlGaugeRenderer gauge = new DlGaugeRenderer();
      gauge.GaugeSettings.Title = JsonHelper.GetStringValueWithDefault(json, "Title", "");
      gauge.GaugeSettings.Subtitle = JsonHelper.GetStringValueWithDefault(json, "Subtitle", "");
      gauge.GaugeSettings.RangeMinimum = JsonHelper.GetFloatValueWithDefault(json, "RangeMinimum", gauge.GaugeSettings.RangeMinimum);
      gauge.GaugeSettings.RangeMaximum = JsonHelper.GetFloatValueWithDefault(json, "RangeMaximum", gauge.GaugeSettings.RangeMaximum);
      gauge.GaugeSettings.GaugeStyle = (DlThemeStyle)JsonHelper.GetIntValueWithDefault(json, "GaugeStyle", (int)DlThemeStyle.Basic);

      DlGraphicsSKElement element = new DlGraphicsSKElement(gauge)
      {
        Width = JsonHelper.GetFloatValueWithDefault(json, "Width", 300),
        Height = JsonHelper.GetFloatValueWithDefault(json, "Height", 300),
      };
      Canvas.SetLeft(element, JsonHelper.GetFloatValueWithDefault(json, "X", 0));
      Canvas.SetTop(element, JsonHelper.GetFloatValueWithDefault(json, "Y", 0));
      dashboardInfo.gaugeCanvas.Children.Add(element);

      int gaugeId = dashboardInfo.NextGaugeId++;
      dashboardInfo.Gauges[gaugeId] = element;
      Marshal.WriteInt32(pGaugeId, gaugeId);
      return StatusCode.Success;
    }

    /// <summary>
    /// Sets a gauge's value; the pointer moves to it and the LCD shows it.
    /// </summary>
    public static StatusCode UpdateGaugeInternal(IntPtr hWndDashboard, int GaugeId, double Value)
    {
      StatusCode status = FindGauge(hWndDashboard, GaugeId, out DashboardInfo dashboardInfo, out DlGraphicsSKElement element);
      if (status == StatusCode.Success)
      {
        DlGaugeRenderer gauge = (DlGaugeRenderer)element.Renderer;
        gauge.PrimaryValue = Value;
        gauge.LcdValue = Value;
      }
      return status;
    }

    public static StatusCode DestroyGaugeInternal(IntPtr hWndDashboard, int GaugeId)
    {
      StatusCode status = FindGauge(hWndDashboard, GaugeId, out DashboardInfo dashboardInfo, out DlGraphicsSKElement element);
      if (status == StatusCode.Success)
      {
        dashboardInfo.Gauges.Remove(GaugeId);
        dashboardInfo.gaugeCanvas.Children.Remove(element);
      }
      return status;
    }

    private static StatusCode FindGauge(IntPtr hWndDashboard, int GaugeId, out DashboardInfo dashboardInfo, out DlGraphicsSKElement element)
    {
      element = null;
      if (!DashboardInfoMap.TryGetValue(hWndDashboard, out dashboardInfo))
      {
        return StatusCode.Error_InvalidDashboard;
      }
      return dashboardInfo.Gauges.TryGetValue(GaugeId, out element) ? StatusCode.Success : StatusCode.Error_InvalidGauge;
    }
  }
}
