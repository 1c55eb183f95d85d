/*
 * Defines the Digora target as a single shared instance with three functions, each an id, label
 * and key sequence, and looks up each button's bound function id in GlobalSettings.
 */
using System;

namespace DRALAVEX.CameraInterfaceService {
    public class DigoraTarget : PredefinedTarget {
        private static readonly string WINDOW_NAME = "Digora";

        private static readonly string FREEZE_LIVE_KEYS = "{SPACE}";
        private static readonly string STORE_IMAGE_KEYS = "s";
        private static readonly string OPEN_VIDEO_WIN_KEYS = "^(+(v))";

        public static DigoraTarget Instance { get; private set; } = new DigoraTarget();


        /// <summary>
        /// Ids 0 to 2 match list positions, which the configuration dialog stores from
        /// SelectedIndex.
        /// </summary>
        private DigoraTarget() : base(WINDOW_NAME) {
            this.Functions.Add(new TargetFunction(0, "Freeze/live", FREEZE_LIVE_KEYS));
            this.Functions.Add(new TargetFunction(1, "Store image", STORE_IMAGE_KEYS));
            this.Functions.Add(new TargetFunction(2, "Open video window", OPEN_VIDEO_WIN_KEYS));
        }

        public override int GetBoundFunctionId(Button b) {
            switch (b) {
                case Button.A:
                return GlobalSettings.DigoraAFunction;

                case Button.B:
                return GlobalSettings.DigoraBFunction;

                case Button.North:
                return GlobalSettings.DigoraNorthFunction;
            }

            // A button other than A, B and North has no binding and throws.
            throw new NotSupportedException();
        }
    }
}
