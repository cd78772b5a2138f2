using System;

namespace DallaNex.Server.Extensions
{
    /// <summary>
    /// TimeSpan helpers for the task timer.
    /// </summary>
    public static class TimeSpanUtils
    {
        /// <summary>
        /// The caption of a countdown: "mm:ss" under one hour, "hh:mm:ss" from one hour on; for
        /// example 1 h 23 min 45 s gives "01:23:45" and 4 min 5 s gives "04:05".
        /// </summary>
        public static string GetTimerCaptionFromTimeSpan(this TimeSpan timeSpan) {
            if (timeSpan.TotalHours >= 1) {
                return string.Format("{0:00}:{1:00}:{2:00}", (int)timeSpan.TotalHours, timeSpan.Minutes, timeSpan.Seconds);
            }
            return string.Format("{0:00}:{1:00}", timeSpan.Minutes, timeSpan.Seconds);
        }
    }
}
