/*
 * Carries a connection listener event, its type and the port involved, both set once in the
 * constructor; the port is null when an automatic connect attempt fails.
 */
using System;

namespace DRALAVEX.CameraInterfaceService {
    /// <summary>
    /// Event args for a connection listener events
    /// </summary>
    public class ConnectionListenerEventArgs : EventArgs {
        public ConnectListenerEventType EventType { get; private set; }
        public string Port { get; private set; }

        public ConnectionListenerEventArgs(ConnectListenerEventType eventType, string port) {
            EventType = eventType;
            Port = port;
        }
    }

}
