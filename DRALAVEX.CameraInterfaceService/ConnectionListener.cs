using System;
using System.IO;
using System.Threading;
using Xo.Utillities.SerialCommunication;
using XO4.Communication;

namespace DRALAVEX.CameraInterfaceService {
    /// <summary>
    /// Establishes and maintains a connection and monitors for events 
    /// sent from the unit.
    /// Has to be done in a thread so it can be synchronized within a given time.
    /// </summary>
    public class ConnectionListener {

        /// <summary>
        /// There was an event from the unit
        /// </summary>
        public event EventHandler<ButtonActivatedEventArgs> ButtonActivatedEvent;

        /// <summary>
        /// The connection emitted an event
        /// </summary>
        public event EventHandler<ConnectionListenerEventArgs> ConnectionListenerEvent;


        private Thread thread;
        private ManualResetEvent threadReadyEvent = new ManualResetEvent(false);
        private AutoResetEvent abortEvent = new AutoResetEvent(false);
        private AutoResetEvent startEvent = new AutoResetEvent(false);
        private string port;
        private Xo4Connection connection;

        public ConnectionListener() {
            connection = new Xo4Connection();

            thread = new Thread(ThreadBody);
            // A background thread, so the listener does not keep the process alive at shutdown.
            thread.IsBackground = true;
            thread.Start();
            // Blocks until the thread has closed the connection and is waiting for startEvent, so
            // Start cannot be called before the listener is ready.
            threadReadyEvent.WaitOne();
        }

        /// <summary>
        /// Signals the thread to establish a connection and listen
        /// until the connection is lost or aborted.
        /// </summary>
        public void Start() {
            // A null port means every Start scans the ports automatically instead of reusing an
            // earlier manual port.
            this.port = null;
            threadReadyEvent.Reset();
            startEvent.Set();
        }

        /// <summary>
        /// Same as above, but only connects to the given port
        /// </summary>
        /// <param name="port"></param>
        public void Start(string port) {
            this.port = port;
            threadReadyEvent.Reset();
            startEvent.Set();
        }

        /// <summary>
        /// Aborts the current connection or reconnection attempt
        /// and waits until the thread is idle again.
        /// </summary>
        public void Close() {
            abortEvent.Set();
            // Waits until the thread is back at its idle point, or returns at once if it was
            // already idle; then clears an abort that no attempt took, so the next Start runs.
            threadReadyEvent.WaitOne();
            abortEvent.Reset();
        }


        /// <summary>
        /// Tries to open the connection on the common serial ports
        /// </summary>
        /// <returns>True if successfully connected</returns>
        private bool EstablishConnection(string port) {
            // Retries every 10 seconds until it connects or is aborted; both events are raised on
            // the listener thread, not on the UI thread.
            while (true) {

                if (port == null) {
                    if (connection.OpenAutomatically()) {
                        ConnectionListenerEvent?.Invoke(this, new ConnectionListenerEventArgs(ConnectListenerEventType.Connected, connection.Port));
                        return true;
                    }
                }
                else if (connection.Open(port)) {
                    ConnectionListenerEvent?.Invoke(this, new ConnectionListenerEventArgs(ConnectListenerEventType.Connected, connection.Port));
                    return true;
                }

                ConnectionListenerEvent?.Invoke(this, new ConnectionListenerEventArgs(ConnectListenerEventType.ConnectionFailed, port));

                // wait so we will not consume to much time reopening the serial port
                // so we will not hang too long in shutdown or serial device detection mode

                // wait for next reopen attempt
                int handle = WaitHandle.WaitAny(new WaitHandle[] { abortEvent }, 10000);

                // abort by abortEvent
                if (handle == 0) {
                    return false;
                }
                else {
                    continue;
                }
            }
        }

        /// <summary>
        /// Listens for activity on the data stream and reports event if someone presses a button.
        /// 
        /// Blocks until aborted from outside or the connection is lost.
        /// </summary>
        /// <returns>False when aborted from outside, true when the connection is lost.</returns>
        private bool Listen() {
            var buffer = new byte[1];

            while (true) {
                buffer[0] = 0;

                // Reads one byte at a time; a stream that has ended or a device that was unplugged
                // makes the read end with no data or fail.
                var result = connection.Stream.BeginRead(buffer);

                int handle = WaitHandle.WaitAny(new WaitHandle[] { result.AsyncWaitHandle, abortEvent });

                // if aborted by abortEvent, stop here.
                if (handle != 0)
                    break;

                try {
                    if (connection.Stream.EndRead(result) == 0)
                        return true;
                }
                catch (IOException) {
                    return true;
                }

                // got data
                switch ((char)buffer[0]) {
                    // The unit sends one character per button press: 'S' for A, 'F' for B, 'P' for
                    // North; any other byte is ignored.
                    case 'S':
                    ButtonActivatedEvent?.Invoke(this, new ButtonActivatedEventArgs(Button.A));
                    break;

                    case 'F':
                    ButtonActivatedEvent?.Invoke(this, new ButtonActivatedEventArgs(Button.B));
                    break;

                    case 'P':
                    ButtonActivatedEvent?.Invoke(this, new ButtonActivatedEventArgs(Button.North));
                    break;

                    default:
                    break;
                }
            }

            return false;
        }


        /// <summary>
        /// Idle and wait for starts.
        /// 
        /// This method is blocking
        /// This thread receives data (events) from the unit.
        /// </summary>
        private void ThreadBody() {
            Thread.CurrentThread.Name = "listener";

            while (true) {
                // close the connection before going back to sleep.
                connection.Close();

                
                // go back to sleep
                threadReadyEvent.Set();
                // Each Start connects and listens, and connects again when the connection is lost;
                // after an abort the loop closes the connection and signals threadReadyEvent, which
                // releases Close.
                startEvent.WaitOne();

                while (EstablishConnection(port)) {
                    if (Listen()) { 
                        continue;
                    }
                    break;
                }
            }
        }
    }
}
