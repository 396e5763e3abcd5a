namespace PassThruScopeIntLib
{
    #region USING DIRECTIVES

    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interop;
    using System.Windows.Media;

    #endregion USING DIRECTIVES



    /// <summary>
    /// Child window that gets attached to a native parent window.
    /// </summary>
    internal class VisualHostPage : Page
    {
        internal const int WS_CHILD = 0x40000000;
        internal const int WS_VISIBLE = 0x10000000;

        public HwndSource hwndSource;

        // Parent window we're attaching ourselve to.
        public IntPtr parentHwnd;


        #region METHODS

        /// <summary>
        /// Hide default constructor
        /// </summary>
        private VisualHostPage()
        { }


        /// <summary>
        /// Factory method that creates a VisualHostPage. This method should 
        /// be called instead of the default constructor.
        /// </summary>
        /// <param name="parentHwnd">Window in which the host page will be placed</param>
        /// <returns>A new instance of the VisualHostPage class</returns>
        internal static VisualHostPage CreateVisualHostPage(IntPtr parentHwnd)
        {
            // Create a new VisualHostPage
            var newHostPage = new VisualHostPage();
            newHostPage.parentHwnd = parentHwnd;

            // Get window dimensions
            var r = new NativeMethods.RECT();
            // The child is sized once, to the parent's client area at creation time. Nothing here
            // resizes it if the parent later changes size.
            NativeMethods.GetClientRect(parentHwnd, ref r);

            // Create a HwndSource using the above dimensions and a custom message filter
            var parameters = new HwndSourceParameters("OBD Data Page", r.width, r.height);
            parameters.WindowStyle = WS_VISIBLE | WS_CHILD;
            parameters.SetPosition(r.left, r.top);
            parameters.ParentWindow = parentHwnd;
            // The hook returns IntPtr.Zero and never sets handled, so every message goes on to
            // HwndSource's default processing.
            parameters.HwndSourceHook = ApplicationMessageFilter;

            newHostPage.hwndSource = new HwndSource(parameters);

            // Hook the HwndSource's disposal (see OnDisposed).
            newHostPage.hwndSource.Disposed += OnDisposed;

            // Set the VisualHostPage as the root visual
            newHostPage.hwndSource.RootVisual = newHostPage;

            return newHostPage;
        }



        /// <summary>
        /// Same as the overload above, then sets a solid background. The brush is applied after the
        /// page is already the root visual.
        /// </summary>
        internal static VisualHostPage CreateVisualHostPage(IntPtr parentHwnd, Color backgroundColor)
        {
            VisualHostPage newHostPage = VisualHostPage.CreateVisualHostPage(parentHwnd);
            newHostPage.Background = new SolidColorBrush(backgroundColor);
            return newHostPage;
        }


        /// <summary>
        /// Custom message filter method attached to the HwndSource class upon creation. 
        /// Since there are no message pumps the default implementation must be replaced. 
        /// Messages are routed here.
        /// </summary>
        /// <param name="hwnd">Window this message has been posted to.</param>
        /// <param name="message">Message contents</param>
        /// <param name="wParam">data from winmessage</param>
        /// <param name="lParam">data from winmessage</param>
        /// <param name="handled">true to pass information to the application</param>
        internal static IntPtr ApplicationMessageFilter(IntPtr hwnd, int message, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            /* Normally there should be some logic here to pump messages */

            return IntPtr.Zero;
        }


        ///<summary>
        /// Handler for the HwndSource's Disposed event. Nothing needs to be 
        /// released here, so the handler does nothing.
        ///</summary>
        internal static void OnDisposed(object sender, EventArgs e)
        { }

        #endregion METHODS

    }

}
