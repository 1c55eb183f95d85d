/*
 * Takes the target process name and each button's key string from GlobalSettings on every access,
 * so user edits apply on the next press without recreating the singleton.
 */
using System;

namespace DRALAVEX.CameraInterfaceService
{
    public class CustomTarget : Target
    {
        public static CustomTarget Instance { get; private set; }

        static CustomTarget()
        {
            Instance = new CustomTarget();
        }

        /// <summary>
        /// Target uses this as a process name; a null setting sends the keys to the focused window.
        /// </summary>
        public override string WindowName
        {
            get
            {
                return GlobalSettings.WindowName;
            }
            protected set
            {
            }
        }

        public override string GetKeys(Button b)
        {
            switch (b)
            {
                case Button.A:
                    return GlobalSettings.AKeys;
                case Button.B:
                    return GlobalSettings.BKeys;
                case Button.North:
                    return GlobalSettings.NorthKeys;
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
