/*
 * Defines the AZERTY DBSWIN target as five fixed functions, each with an id, a display name and a
 * key string. Each button is bound to one of them through the DbswinAzerty settings.
 */
using System;

namespace DRALAVEX.CameraInterfaceService
{
    public class DbswinAzertyTarget : PredefinedTarget
    {
        /// <summary>
        /// Becomes WindowName, which Target looks up as a process name.
        /// </summary>
        static readonly string WINDOW_NAME = "DBSWIN";
        static readonly string LIVE_KEYS = "+%1>>+1";
        static readonly string FREEZE_KEYS = "+%1>>+2";
        static readonly string NEXT_IMAGE_KEYS = "+%1>>+6";
        static readonly string STORE_IMAGE_KEYS = "+%1>>+7";
        static readonly string FULLSCREEN_KEYS = "+%2>>+1";

        public static DbswinAzertyTarget Instance { get; private set; }

        static DbswinAzertyTarget()
        {
            Instance = new DbswinAzertyTarget();
        }

        private DbswinAzertyTarget()
            :
            base(WINDOW_NAME)
        {
            // Ids must stay unique and match the stored DbswinAzerty*Function settings, since
            // FindFunction returns the first matching id.
            Functions.Add(new TargetFunction(0, "Live", LIVE_KEYS));
            Functions.Add(new TargetFunction(1, "Freeze", FREEZE_KEYS));
            Functions.Add(new TargetFunction(2, "Next image", NEXT_IMAGE_KEYS));
            Functions.Add(new TargetFunction(3, "Store image", STORE_IMAGE_KEYS));
            Functions.Add(new TargetFunction(4, "Fullscreen", FULLSCREEN_KEYS));
        }

        /// <summary>
        /// Returns the stored id, which FindFunction matches against the list above. For example, a
        /// stored 3 for A sends the "Store image" keys, while an id outside 0 to 4 finds nothing
        /// and nothing is sent.
        /// </summary>
        public override int GetBoundFunctionId(Button b)
        {
            switch (b)
            {
                case Button.A:
                    return GlobalSettings.DbswinAzertyAFunction;
                case Button.B:
                    return GlobalSettings.DbswinAzertyBFunction;
                case Button.North:
                    return GlobalSettings.DbswinAzertyNorthFunction;
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
