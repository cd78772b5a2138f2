// Stand-in for the NConstruct application framework (client): draws the user's attention to a
// window, by flashing its task bar button on Windows and by bringing it to the front elsewhere.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NConstruct.Client.Common
{
    /// <summary>
    /// Flashes a window until it is brought to the front.
    /// </summary>
    public static class FlashWindow
    {
        #region Native

        [StructLayout(LayoutKind.Sequential)]
        private struct FlashWindowInfo
        {
            public uint cbSize;
            public IntPtr hwnd;
            public uint dwFlags;
            public uint uCount;
            public uint dwTimeout;
        }

        /// <summary>
        /// FLASHW_ALL | FLASHW_TIMERNOFG: caption and button, until the window comes to the front.
        /// </summary>
        private const uint FlashAllUntilForeground = 3 | 12;

        [DllImport("user32.dll")]
        private static extern bool FlashWindowEx(ref FlashWindowInfo info);

        #endregion

        #region Public methods

        public static void Flash(Form form)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                var info = new FlashWindowInfo
                               {
                                   hwnd = form.Handle,
                                   dwFlags = FlashAllUntilForeground,
                                   uCount = uint.MaxValue
                               };
                info.cbSize = (uint)Marshal.SizeOf(info);
                FlashWindowEx(ref info);
                return;
            }

            if (form.WindowState == FormWindowState.Minimized)
            {
                form.WindowState = FormWindowState.Normal;
            }
            form.Activate();
        }

        #endregion
    }
}
