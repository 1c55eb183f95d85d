/*
 * Sends a fixed Ctrl+Shift+Alt letter combination for each camera button to the focused window,
 * using WinForms SendKeys instead of the base class's process lookup.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace DRALAVEX.CameraInterfaceService
{
    public class AutoHotkeyTarget : Target
    {
        public static AutoHotkeyTarget Instance { get; private set; }

        public override string WindowName
        {
            get
            {
                return null;
            }
            protected set
            {
            }
        }

        static AutoHotkeyTarget()
        {
            Instance = new AutoHotkeyTarget();
        }

        private AutoHotkeyTarget()
        {

        }

        /// <summary>
        /// In SendKeys syntax + is Shift, ^ Ctrl and % Alt, so A sends Ctrl+Shift+Alt+A; any other
        /// button throws NotSupportedException.
        /// </summary>
        public override void ExecuteFunction(Button b)
        {
            Console.WriteLine(Directory.GetCurrentDirectory());
            switch (b)
            {
                case Button.A:
                    SendKeys.SendWait("+^%a");
                    break;
                case Button.B:
                    SendKeys.SendWait("+^%b");
                    break;
                case Button.North:
                    SendKeys.SendWait("+^%n");
                    break;
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// The ExecuteFunction above never calls this, so it only throws.
        /// </summary>
        public override string GetKeys(Button b)
        {
            throw new NotSupportedException();
        }
    }
}
