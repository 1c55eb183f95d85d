/*
 * Defines the DBSWIN target as a single shared instance whose five functions each pair an id and
 * label with a key sequence string, and maps each button to the function id stored in
 * GlobalSettings.
 */
using System;

namespace DRALAVEX.CameraInterfaceService {
    public class DbswinTarget : PredefinedTarget {
        private static readonly string WINDOW_NAME = "DBSWIN";

        private static readonly string LIVE_KEYS = "%1>>1";
        private static readonly string FREEZE_KEYS = "%1>>2";
        private static readonly string NEXT_IMAGE_KEYS = "%1>>6";
        private static readonly string STORE_IMAGE_KEYS = "%1>>7";
        private static readonly string FULLSCREEN_KEYS = "%2>>1";


        public static DbswinTarget Instance { get; private set; } = new DbswinTarget();

        /// <summary>
        /// Ids 0 to 4 follow list order, matching the list positions that the configuration dialog
        /// saves as the bound id.
        /// </summary>
        private DbswinTarget() : base(WINDOW_NAME) {
            this.Functions.Add(new TargetFunction(0, "Live", LIVE_KEYS));
            this.Functions.Add(new TargetFunction(1, "Freeze", FREEZE_KEYS));
            this.Functions.Add(new TargetFunction(2, "Next image", NEXT_IMAGE_KEYS));
            this.Functions.Add(new TargetFunction(3, "Store image", STORE_IMAGE_KEYS));
            this.Functions.Add(new TargetFunction(4, "Fullscreen", FULLSCREEN_KEYS));
        }

        
        public override int GetBoundFunctionId(Button b) {
            switch (b) {
                case Button.A:
                return GlobalSettings.DbswinAFunction;

                case Button.B:
                return GlobalSettings.DbswinBFunction;

                case Button.North:
                return GlobalSettings.DbswinNorthFunction;
            }

            // A button other than A, B and North has no binding and throws.
            throw new NotSupportedException();
        }
    }
}
