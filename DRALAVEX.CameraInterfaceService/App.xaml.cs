/*
 * Runs the service as a tray application. On startup it requires administrator rights, applies
 * command-line overrides to the connection settings, builds a test window, runs the configured
 * script and starts a ConnectionListener. A left click on the tray icon opens a modal
 * configuration dialog; accepting it restarts the listener with the new settings, while a
 * requested shutdown closes everything and exits. Listener events are queued onto the dispatcher,
 * where connection changes become balloon tips and button presses go to the Target chosen by
 * GlobalSettings.TargetProgram.
 */
using System;
using System.Diagnostics;
using System.Security.Principal;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

using Hardcodet.Wpf.TaskbarNotification;
using DRALAVEX.SharedUI;
using DRALAVEX.SharedUI.Properties;

namespace DRALAVEX.CameraInterfaceService
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Lets the tray icon's left-click command run any Action: the parameter is cast to Action
        /// and invoked, so a parameter of another type throws InvalidCastException.
        /// </summary>
        private class InvokeCommand : ICommand
        {
            public event EventHandler CanExecuteChanged;
            /// <summary>
            /// Always reports true, so the tray click is never disabled.
            /// </summary>
            public bool CanExecute(object parameter) { return true; }
            public void Execute(object parameter) { ((Action)parameter).Invoke(); }
        }

        /// <summary>
        /// Concrete delegate types that Dispatcher.BeginInvoke needs to queue the handlers together
        /// with their arguments.
        /// </summary>
        private delegate void ConnectionListenerEventDelegate(object sender, ConnectionListenerEventArgs e);
        private delegate void ButtonActivatedDelegate(object sender, ButtonActivatedEventArgs e);

        /// <summary>
        /// Created in Application_Startup and restarted after each accepted configuration, so it is
        /// null until Startup has run.
        /// </summary>
        private ConnectionListener listener;
        /// <summary>
        /// Set while the configuration dialog is open, so a tray click that arrives during
        /// ShowDialog returns at once instead of opening a second dialog.
        /// </summary>
        private bool isConfiguring;

        private XOWindow testWindow;

        public XOWindow ConfigurationWindow { get; private set; }
        public ConfigurationControl ConfigurationControl { get; private set; }
        public TaskbarIcon TaskbarIcon { get; private set; }

        public readonly static string VERSION = "v.3.0";

        /// <summary>
        /// Maps the setting to a singleton on every read, so a changed setting applies on the next
        /// button press; the comparison is case-sensitive, so "dbswin", null or any unknown value
        /// yields null and button presses are then ignored.
        /// </summary>
        public Target CurrentTarget
        {
            get
            {
                if (GlobalSettings.TargetProgram == "AutoHotkey")
                {
                    return AutoHotkeyTarget.Instance;
                }
                if (GlobalSettings.TargetProgram == "Digora")
                {
                    return DigoraTarget.Instance;
                }
                if (GlobalSettings.TargetProgram == "Dbswin")
                {
                    return DbswinTarget.Instance;
                }
                if (GlobalSettings.TargetProgram == "DbswinAzerty")
                {
                    return DbswinAzertyTarget.Instance;
                }
                if (GlobalSettings.TargetProgram == "Custom")
                {
                    return CustomTarget.Instance;
                }
                return null;
            }
        }

        /// <summary>
        /// Runs the configured path through a hidden cmd.exe /C without waiting for it; the path is
        /// wrapped in quotes, and a path that already contains a double quote makes the method
        /// return without starting anything.
        /// </summary>
        void InstallAhkScript()
        {
            string scriptPath = GlobalSettings.AutoHotKeyScriptPath;
            if (scriptPath != null && scriptPath.Contains("\""))
            {
                return;
            }
            Process process = new Process();
            ProcessStartInfo info = new ProcessStartInfo();
            info.WindowStyle = ProcessWindowStyle.Hidden;
            info.FileName = "cmd.exe";
            info.Arguments = String.Format("/C \"{0}\"", scriptPath);
            process.StartInfo = info;
            process.Start();
            process.Dispose();
        }

        void Application_Startup(object sender, StartupEventArgs e)
        {
            // Without administrator rights the process exits with code 0 before any window, tray
            // icon or listener is created.
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            if (!principal.IsInRole(WindowsBuiltInRole.Administrator))
            {
                MessageBox.Show("This program requires elevated priviledges to function properly. Please re-start the program with elevated priviledges. Program will exit.", "DRALAVEX Camera Interface Service");
                Environment.Exit(0);
            }
            // '-noautoconnect' forces a serial-port connection, and a second argument replaces the
            // COM port whatever the first one is; for example 'x COM3' keeps the saved mode but
            // sets the port to COM3.
            if (e.Args.Length > 0 && e.Args[0] == "-noautoconnect")
            {
                GlobalSettings.UnitConnection = UnitConnection.SerialPort;
            }

            if (e.Args.Length > 1)
            {
                GlobalSettings.ComPort = e.Args[1];
                Console.WriteLine("Overriding COM port setting. New comport: " + GlobalSettings.ComPort);
            }

            TestControl testControl = new TestControl(this);
            testWindow = new XOWindow(testControl, "DRALAVEX Camera Interface Service", false);
            testWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            testWindow.SizeToContent = SizeToContent.WidthAndHeight;
            testWindow.Icon = BitmapFrame.Create(new Uri("pack://application:,,,/xologo32.ico", UriKind.RelativeOrAbsolute));

            // Shown only in test mode; the configuration action hides it and shows it again only
            // after an accepted dialog.
            if (GlobalSettings.TestModeEnabled)
            {
                testWindow.Visibility = System.Windows.Visibility.Visible;
            }

            // Runs at startup and again after each accepted configuration, so a changed script
            // path is picked up.
            InstallAhkScript();
            // Uses listener and TaskbarIcon, which are assigned later in this method.
            Action showConfigWindow = () =>
            {
                if (isConfiguring)
                {
                    return;
                }
                isConfiguring = true;
                try
                {
                    // A fresh control and window are built each time, because a closed WPF window
                    // cannot be shown again.
                    ConfigurationControl = new ConfigurationControl();

                    ConfigurationWindow = new XOWindow(ConfigurationControl, "DRALAVEX Camera Interface Service " + VERSION, false);
                    ConfigurationWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    ConfigurationWindow.SizeToContent = SizeToContent.WidthAndHeight;
                    ConfigurationWindow.Icon = BitmapFrame.Create(new Uri("pack://application:,,,/xologo32.ico", UriKind.RelativeOrAbsolute));

                    testWindow.Visibility = System.Windows.Visibility.Hidden;
                    // True means the settings were accepted; false or null falls through to the
                    // shutdown check.
                    bool? value = ConfigurationWindow.ShowDialog();
                    if (value != null && value.Value)
                    {
                        // Closes the old connection before starting one with the possibly changed
                        // mode and port.
                        listener.Close();
                        switch (GlobalSettings.UnitConnection)
                        {
                            case UnitConnection.SerialPort:
                                listener.Start(GlobalSettings.ComPort);
                                break;
                            default:
                                listener.Start(null);
                                break;
                        }

                        if (GlobalSettings.TestModeEnabled)
                        {
                            testWindow.Visibility = System.Windows.Visibility.Visible;
                        }

                        InstallAhkScript();
                    }
                    else if (ConfigurationControl.DoShutdown)
                    {
                        // The tray icon is disposed before Environment.Exit so it is removed
                        // before the process ends.
                        listener.Close();
                        TaskbarIcon.Dispose();
                        Environment.Exit(0);
                    }
                }
                finally
                {
                    // Cleared in finally so that an exception from the dialog or the listener does
                    // not leave every later tray click ignored.
                    isConfiguring = false;
                }
            };

            TaskbarIcon = new TaskbarIcon();
            TaskbarIcon.Icon = DRALAVEX.SharedUI.Properties.Resources.xologo;
            TaskbarIcon.Visibility = System.Windows.Visibility.Visible;
            TaskbarIcon.LeftClickCommand = new InvokeCommand();
            TaskbarIcon.LeftClickCommandParameter = showConfigWindow;

            this.MainWindow = new MainWindow();


            // Handlers are attached before Start so that events raised during Start reach them.
            listener = new ConnectionListener();
            listener.ConnectionListenerEvent += new System.EventHandler<ConnectionListenerEventArgs>(listener_ConnectionListenerEvent);
            listener.ButtonActivatedEvent += new System.EventHandler<ButtonActivatedEventArgs>(listener_ButtonActivatedEvent);
            // Only the serial-port mode passes the COM port; other modes pass null.
            switch (GlobalSettings.UnitConnection)
            {
                case UnitConnection.SerialPort:
                    listener.Start(GlobalSettings.ComPort);
                    break;
                default:
                    listener.Start(null);
                    break;
            }
        }

        /// <summary>
        /// BeginInvoke queues the handler on the UI thread, so TaskbarIcon is used there and the
        /// raising thread does not wait.
        /// </summary>
        void listener_ConnectionListenerEvent(object sender, ConnectionListenerEventArgs e)
        {
            Dispatcher.BeginInvoke(new ConnectionListenerEventDelegate(HandleConnectionListenerEvent), new object[] { sender, e });
        }

        void HandleConnectionListenerEvent(object sender, ConnectionListenerEventArgs e)
        {
            // Only Connected and ConnectionFailed show a balloon; other event types are ignored,
            // and a null port gives the generic failure text.
            switch (e.EventType)
            {
                case ConnectListenerEventType.Connected:
                    String successMsg = String.Format("Connected to DRALAVEX unit on port '{0}'.", e.Port);
                    TaskbarIcon.ShowBalloonTip("DRALAVEX Camera Interface Service", successMsg, BalloonIcon.Info);
                    break;
                case ConnectListenerEventType.ConnectionFailed:
                    String errMsg = (e.Port == null) ?
                        "Failed to connected to DRALAVEX unit. Make sure the workstation is powered on and properly connected."
                        :
                        String.Format("Failed to connected to DRALAVEX unit on port '{0}'. Make sure the workstation is powered and properly connected.", e.Port);
                    TaskbarIcon.ShowBalloonTip("DRALAVEX Camera Interface Service", errMsg, BalloonIcon.Warning);
                    break;
            }
        }

        void listener_ButtonActivatedEvent(object sender, ButtonActivatedEventArgs e)
        {
            Dispatcher.BeginInvoke(new ButtonActivatedDelegate(HandleButtonActivatedEvent), new object[] { sender, e });
        }

        /// <summary>
        /// Only ProcessNotFoundException becomes a warning balloon; any other exception from the
        /// target propagates to the caller.
        /// </summary>
        public void HandleButtonActivatedEvent(object sender, ButtonActivatedEventArgs e)
        {
            try
            {
                if (CurrentTarget != null)
                {
                    CurrentTarget.ExecuteFunction(e.Button);
                }
            }
            catch (ProcessNotFoundException)
            {
                TaskbarIcon.ShowBalloonTip("DRALAVEX Camera Interface Service", "Imaging program not found. Make sure the program is open", BalloonIcon.Warning);
            }
        }
    }
}
