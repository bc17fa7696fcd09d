using System;
using System.Runtime.InteropServices;

namespace daltavik.Utility
{
    /// <summary>
    /// Window messages and hit-test codes that the borderless forms handle in WndProc, and user32's
    /// AnimateWindow.
    /// </summary>
    public static class Win32
    {
        public const int WM_NCHITTEST = 0x84;
        public const int WM_NCLBUTTONDBLCLK = 0xA3;
        public const int HTCAPTION = 2;
        public const int HTLEFT = 10;
        public const int HTRIGHT = 11;
        public const int HTTOP = 12;
        public const int HTTOPLEFT = 13;
        public const int HTTOPRIGHT = 14;
        public const int HTBOTTOM = 15;
        public const int HTBOTTOMLEFT = 16;
        public const int HTBOTTOMRIGHT = 17;

        public enum WindowsMessages
        {
            WM_NCCALCSIZE = 0x83,
            WM_NCHITTEST = 0x84,
            WM_NCPAINT = 0x85,
            WM_NCACTIVATE = 0x86,
            WM_NCLBUTTONDBLCLK = 0xA3,
            HTCAPTION = 2,
            HTLEFT = 10,
            HTRIGHT = 11,
            HTTOP = 12,
            HTTOPLEFT = 13,
            HTTOPRIGHT = 14,
            HTBOTTOM = 15,
            HTBOTTOMLEFT = 16,
            HTBOTTOMRIGHT = 17
        }

        /// <summary>
        /// The low word of a message parameter (the x of a packed point).
        /// </summary>
        public static int LOWORD(int value)
        {
            return value & 0xFFFF;
        }

        /// <summary>
        /// The high word of a message parameter (the y of a packed point).
        /// </summary>
        public static int HIWORD(int value)
        {
            return (value >> 16) & 0xFFFF;
        }

        [DllImport("user32.dll")]
        public static extern bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags);
    }

    /// <summary>
    /// shell32's ShellExecute and urlmon's URLDownloadToFile (0 when the file was downloaded).
    /// </summary>
    public static class APIWin32
    {
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);

        [DllImport("urlmon.dll", CharSet = CharSet.Auto)]
        public static extern int URLDownloadToFile([MarshalAs(UnmanagedType.IUnknown)] object pCaller, string szURL, string szFileName, int dwReserved, IntPtr lpfnCB);
    }
}
