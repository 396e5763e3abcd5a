using System;
using System.Diagnostics;
using System.Threading;

namespace EvraNo.Common
{
    /// <summary>
    /// Monotonic millisecond time shared by the animation, logging and vehicle code.
    /// </summary>
    public static class Time
    {
        /// <summary>
        /// Milliseconds from the system's monotonic clock; it never goes backwards.
        /// </summary>
        public static ulong GetCurrentTimeMillis()
        {
            return (ulong)(Stopwatch.GetTimestamp() / (Stopwatch.Frequency / 1000.0));
        }

        public static void Sleep(int ms)
        {
            Thread.Sleep(ms);
        }

        /// <summary>
        /// Formats a duration in milliseconds as H:MM:SS, with .mmm appended when asked.
        /// </summary>
        public static string FormatTimeString(ulong ms, bool IncludeMilliseconds)
        {
            TimeSpan span = TimeSpan.FromMilliseconds(ms);
            string text = string.Format("{0}:{1:00}:{2:00}", (ulong)span.TotalHours, span.Minutes, span.Seconds);
            if (IncludeMilliseconds)
            {
                text += string.Format(".{0:000}", span.Milliseconds);
            }
            return text;
        }
    }
}
