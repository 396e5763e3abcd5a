/*
 * Win32 interop for reading a window's client rectangle. RECT lays out its four ints in the native
 * order left, top, right, bottom, so its fields must keep that order.
 */
namespace PassThruScopeIntLib
{
    using System;
    using System.Runtime.InteropServices;

    internal static class NativeMethods
    {
        [StructLayout(LayoutKind.Sequential)]
        internal struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;

            /// <summary>
            /// Derived from the edges; in client coordinates left and top are 0, so width equals
            /// right and height equals bottom.
            /// </summary>
            public int width { get { return right - left; } }
            public int height { get { return bottom - top; } }
        }

        /// <summary>
        /// The struct is passed by ref, and the native call fills it in; false means the call
        /// failed.
        /// </summary>
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool GetClientRect(IntPtr hWnd, ref RECT lpRect);
    }
}
