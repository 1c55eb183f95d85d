/*
 * Tests ConnectionListener end to end. The listener opens one pty end, and the test writes bytes
 * into the other end as the unit would. Event handlers copy each event into a blocking collection,
 * which the assertions take from. xUnit builds a new instance for each test, so every test gets
 * its own folder, socat process and listener, and Dispose removes them.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace DRALAVEX.CameraInterfaceService.Tests
{
    /// <summary>
    /// Drives ConnectionListener as App does, with a socat pseudo-terminal pair standing in for the
    /// serial line: one end is the listener's port, the other the unit.
    /// </summary>
    public class ConnectionListenerTests : IDisposable
    {
        /// <summary>
        /// Every wait is bounded by this value, so a listener that never raises an event fails the
        /// test instead of hanging it.
        /// </summary>
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(5);

        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly Process socat;
        private readonly ConnectionListener listener = new ConnectionListener();
        /// <summary>
        /// Handlers add to these collections from whichever thread raises the event, and TryTake
        /// with Timeout lets the test thread wait for them.
        /// </summary>
        private readonly BlockingCollection<ConnectionListenerEventArgs> connections = new BlockingCollection<ConnectionListenerEventArgs>();
        private readonly BlockingCollection<Button> presses = new BlockingCollection<Button>();

        public ConnectionListenerTests()
        {
            Directory.CreateDirectory(folder);
            // "-d -d" makes socat log notices to standard error. raw and echo=0 pass bytes through
            // unchanged without echoing them, and link= places a symlink to each pty at UnitEnd
            // and PortEnd.
            socat = Process.Start(new ProcessStartInfo("socat", string.Format("-d -d pty,raw,echo=0,link={0} pty,raw,echo=0,link={1}", UnitEnd, PortEnd))
            {
                UseShellExecute = false,
                RedirectStandardError = true
            });
            string line;
            // Reading until the transfer-loop notice ensures both links exist before a test opens
            // them. A null line means socat ended first.
            while ((line = socat.StandardError.ReadLine()) != null && !line.Contains("starting data transfer loop"))
            {
            }
            listener.ConnectionListenerEvent += (sender, e) => connections.Add(e);
            listener.ButtonActivatedEvent += (sender, e) => presses.Add(e.Button);
        }

        private string UnitEnd => Path.Combine(folder, "unit");

        private string PortEnd => Path.Combine(folder, "port");

        public void Dispose()
        {
            // One test kills socat itself, so it is killed here only if still running. Waiting for
            // it to exit lets socat finish before the folder is deleted.
            if (!socat.HasExited)
            {
                socat.Kill();
            }
            socat.WaitForExit();
            Directory.Delete(folder, true);
        }

        [Fact]
        public void StartOnAPortConnectsAndRaisesTheUnitsButtonPresses()
        {
            listener.Start(PortEnd);

            Assert.True(connections.TryTake(out ConnectionListenerEventArgs connected, Timeout));
            Assert.Equal(ConnectListenerEventType.Connected, connected.EventType);
            Assert.Equal(PortEnd, connected.Port);

            // A buffer size of 1 and the Flush push each byte to the pty at once.
            using (var unit = new FileStream(UnitEnd, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
            {
                // These four bytes must produce exactly A, B and North in that order, with nothing
                // left over for the final Assert.Empty. Another test shows that 'P' alone gives
                // North.
                unit.Write(Encoding.ASCII.GetBytes("SxFP"), 0, 4);
                unit.Flush();

                foreach (Button expected in new[] { Button.A, Button.B, Button.North })
                {
                    Assert.True(presses.TryTake(out Button pressed, Timeout));
                    Assert.Equal(expected, pressed);
                }
                listener.Close();
            }
            Assert.Empty(presses);
        }

        [Fact]
        public void LosingTheUnitIsReportedByTheNextConnectionAttempt()
        {
            listener.Start(PortEnd);
            Assert.True(connections.TryTake(out ConnectionListenerEventArgs connected, Timeout));
            Assert.Equal(ConnectListenerEventType.Connected, connected.EventType);

            // Ending socat hangs up the port, as unplugging the unit does.
            socat.Kill();
            socat.WaitForExit();

            // The hang-up must be reported as ConnectionFailed naming the same port, without the
            // test calling Close first.
            Assert.True(connections.TryTake(out ConnectionListenerEventArgs failed, Timeout));
            Assert.Equal(ConnectListenerEventType.ConnectionFailed, failed.EventType);
            Assert.Equal(PortEnd, failed.Port);
            listener.Close();
        }

        [Fact]
        public async Task CloseBeforeStartReturnsAndTheNextStartStillListens()
        {
            // Running Close on a task and racing it against a delay turns a blocking Close into a
            // failure, because WhenAny returns the close task only if it finishes first.
            Task close = Task.Run(() => listener.Close());
            Assert.Same(close, await Task.WhenAny(close, Task.Delay(Timeout)));

            listener.Start(PortEnd);
            Assert.True(connections.TryTake(out ConnectionListenerEventArgs connected, Timeout));
            using (var unit = new FileStream(UnitEnd, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
            {
                unit.WriteByte((byte)'P');
                unit.Flush();

                Assert.True(presses.TryTake(out Button pressed, Timeout));
                Assert.Equal(Button.North, pressed);
                listener.Close();
            }
        }

        [Fact]
        public async Task StartOnAMissingPortFailsAndCloseEndsTheRetrying()
        {
            string missing = Path.Combine(folder, "missing");
            // This path names neither a file nor a port, so the first attempt must raise
            // ConnectionFailed while the listener keeps retrying.
            listener.Start(missing);

            Assert.True(connections.TryTake(out ConnectionListenerEventArgs failed, Timeout));
            Assert.Equal(ConnectListenerEventType.ConnectionFailed, failed.EventType);
            Assert.Equal(missing, failed.Port);
            // The listener waits 10 seconds between tries; Close must end that wait.
            Task close = Task.Run(() => listener.Close());
            Assert.Same(close, await Task.WhenAny(close, Task.Delay(Timeout)));
        }
    }
}
