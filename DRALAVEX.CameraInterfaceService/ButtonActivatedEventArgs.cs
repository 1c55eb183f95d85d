using System;

namespace DRALAVEX.CameraInterfaceService {
    /// <summary>
    /// Event args for a button activated event
    /// </summary>
    public class ButtonActivatedEventArgs : EventArgs {
        /// <summary>
        /// The unit button that was pressed; it is set once in the constructor.
        /// </summary>
        public Button Button { get; private set; }

        public ButtonActivatedEventArgs(Button b) {
            Button = b;
        }
    }
}
