/*
 * Turns a camera button into keystrokes: the subclass supplies the key string and a process name,
 * and the keys go to the focused window or to each process with that name.
 */
using System.Diagnostics;
using Xo.Windows.SerialCommunication;

namespace DRALAVEX.CameraInterfaceService
{
    public abstract class Target
    {
        const int SHOWWINDOW_RESTORE = 9;

        public abstract string WindowName { get; protected set; }

        public Target()
        {
        }

        /// <summary>
        /// Null keys mean nothing is sent, and a null WindowName sends the keys to the focused
        /// window.
        /// </summary>
        public virtual void ExecuteFunction(Button b)
        {
            string keys = GetKeys(b);
            if (keys != null)
            {
                if (WindowName == null)
                {
                    NativeMethods nativelib = new NativeMethods();
                    nativelib.SendKeys(keys);
                }
                else
                {
                    SendKeysToWindow(keys);
                }
            }
        }

        /// <summary>
        /// A minimized main window is restored first, and keys are sent only when
        /// SetForegroundWindow succeeds, so with two matching processes the keys can be sent twice.
        /// </summary>
        private void SendKeysToWindow(string keys)
        {
            Process[] processes = Process.GetProcessesByName(WindowName);
            if (processes.Length == 0)
            {
                throw new ProcessNotFoundException();
            }

            foreach (Process p in processes)
            {
                if (NativeMethods.IsIconic(p.MainWindowHandle))
                {
                    NativeMethods.ShowWindow(p.MainWindowHandle, SHOWWINDOW_RESTORE);
                }
                if (NativeMethods.SetForegroundWindow(p.MainWindowHandle))
                {
                    NativeMethods nativelib = new NativeMethods();
                    nativelib.SendKeys(keys);
                }
            }
        }

        public abstract string GetKeys(Button b);
    }
}
