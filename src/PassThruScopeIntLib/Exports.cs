/*
 * Each entry point passes its arguments unchanged to the matching DataView internal method and
 * returns that method's StatusCode as it is. All of them except CreateDataViewPage take the page
 * handle as their first argument.
 */
using System;

namespace PassThruScopeIntLib
{
    /// <summary>
    /// The entry points the native host calls: the data page in its window, and the gauge calls
    /// that validate the page handle.
    /// </summary>
    public static class Exports
    {
        /// <summary>
        /// hWndPage is assigned by the internal call, since C# requires an out parameter to be set
        /// before return.
        /// </summary>
        public static StatusCode CreateDataViewPage(IntPtr hWndParent, out IntPtr hWndPage)
        {
            return DataView.CreateDataViewPageInternal(hWndParent, out hWndPage);
        }

        public static StatusCode DestroyDataView(IntPtr hWndDashboard)
        {
            return DataView.DestroyDataViewInternal(hWndDashboard);
        }

        public static StatusCode UpdateDashboard(IntPtr hWndDashboard)
        {
            return DataView.UpdateDashboardInternal(hWndDashboard);
        }

        /// <summary>
        /// pGaugeId is passed on as a raw address, not as an out parameter.
        /// </summary>
        public static StatusCode CreateGauge(IntPtr hWndDashboard, string strGaugeSettings, IntPtr pGaugeId)
        {
            return DataView.CreateGaugeInternal(hWndDashboard, strGaugeSettings, pGaugeId);
        }

        public static StatusCode UpdateGauge(IntPtr hWndDashboard, int GaugeId, double Value)
        {
            return DataView.UpdateGaugeInternal(hWndDashboard, GaugeId, Value);
        }

        public static StatusCode DestroyGauge(IntPtr hWndDashboard, int GaugeId)
        {
            return DataView.DestroyGaugeInternal(hWndDashboard, GaugeId);
        }
    }
}
