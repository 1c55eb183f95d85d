/*
 * Asks Windows to start resizing a window by sending it WM_SYSCOMMAND with a command built from
 * the direction.
 */
namespace DRALAVEX.SharedUI
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interop;

    internal static class ResizeWindowUtillities
    {
        private const int WM_SYSCOMMAND = 0x112;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
        public static void ResizeWindow(HwndSource hwndSource, ResizeDirection direction)
        {
            // The command is 61440 plus the direction's integer value, so a value of 2 sends
            // 61442.
            SendMessage(hwndSource.Handle, WM_SYSCOMMAND, (IntPtr)(61440 + (int)direction), IntPtr.Zero);
        }
    }
}
