// Stand-in for Xo.Windows.SerialCommunication: the user32 calls that focus a window, and the key
// sending that the targets use, handed on to Windows Forms' SendKeys.
using System;
using System.Runtime.InteropServices;

namespace Xo.Windows.SerialCommunication
{
    public class NativeMethods
    {
        [DllImport("user32.dll")]
        public static extern bool IsIconic(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Sends keys in SendKeys notation; ">>" separates chords that are sent one after the other.
        /// </summary>
        public void SendKeys(string keys)
        {
            foreach (string chord in keys.Split(new[] { ">>" }, StringSplitOptions.None))
            {
                System.Windows.Forms.SendKeys.SendWait(chord);
            }
        }
    }
}
