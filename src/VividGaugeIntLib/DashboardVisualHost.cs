/*
 * Bridges WPF into a native window by making a WPF Page the root visual of a new child Win32
 * window. The factory reads the parent's client rectangle, creates an HwndSource as a visible
 * child with that size, then attaches the page and its background color. The message hook and the
 * dispose handler do nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;

namespace VividGaugeIntLib
{
  internal class DashboardVisualHost : Page
  {
    public HwndSource hwndSource;
    public IntPtr parentHwnd;

    /// <summary>
    /// Standard Win32 window style bits: a child window that is visible when created.
    /// </summary>
    internal const int WS_CHILD = 0x40000000;
    internal const int WS_VISIBLE = 0x10000000;

    private DashboardVisualHost() : base() { }

    /// <summary>
    /// The only way to build an instance, since the constructor is private.
    /// </summary>
    internal static DashboardVisualHost CreateDashboardVisualHost(IntPtr parentHwnd, Color backgroundColor)
    {
      DashboardVisualHost dashboardVisualHost = new DashboardVisualHost();

      dashboardVisualHost.parentHwnd = parentHwnd;

      NativeMethods.RECT clientRect = new NativeMethods.RECT();
      // GetClientRect reports coordinates relative to the client area, so left and top are zero
      // and the child starts at the parent's client origin.
      NativeMethods.GetClientRect(parentHwnd, out clientRect);

      // Create our HwndSource.
      HwndSourceParameters parameters = new HwndSourceParameters("VividGauge Dashboard", clientRect.width, clientRect.height)
      {
        WindowStyle = WS_CHILD | WS_VISIBLE,
      };
      parameters.SetPosition(clientRect.left, clientRect.top);

      // Make the window we create a child of our window.
      parameters.ParentWindow = parentHwnd;
      // The hook returns IntPtr.Zero and leaves handled false, so every message goes on to WPF's
      // normal processing.
      parameters.HwndSourceHook = new HwndSourceHook(ApplicationMessageFilter);

      dashboardVisualHost.hwndSource = new HwndSource(parameters);
      dashboardVisualHost.hwndSource.Disposed += new EventHandler(OnDisposed);
      dashboardVisualHost.hwndSource.RootVisual = dashboardVisualHost;
      dashboardVisualHost.Background = new SolidColorBrush(backgroundColor);

      return (dashboardVisualHost);
    }

    internal static IntPtr ApplicationMessageFilter(IntPtr hwnd, int message, IntPtr wParam, IntPtr lParam, ref bool handled)
    {
      return (IntPtr.Zero);
    }

    internal static void OnDisposed(object sender, EventArgs e)
    {
    }
  }
}
