/*
 * Loads the stored settings into a configuration dialog and writes them back only when OK is
 * pressed. On Loaded, the target boxes, the per-button function lists, the custom key texts, the
 * connection mode, the serial port list, autostart and test mode are filled from GlobalSettings.
 * okButton_Click reads the same controls back, and the script path chosen with selectScriptButton
 * is held in a field until then. Each of the three buttons closes the hosting window and sets
 * DialogResult and DoShutdown for the caller to read.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using Xo.Utillities.SerialCommunication;

namespace DRALAVEX.CameraInterfaceService {
    /// <summary>
    /// Interaction logic for ConfigurationControl.xaml
    /// </summary>
    public partial class ConfigurationControl : UserControl {

        /// <summary>
        /// Script path picked in the file dialog; it reaches GlobalSettings only in okButton_Click,
        /// so Cancel discards a new choice.
        /// </summary>
        private string ahkScriptFile;

        /// <summary>
        /// True only after the shutdown button; OK and Cancel set it false, so the caller can tell
        /// a shutdown request apart from a plain close.
        /// </summary>
        public bool DoShutdown { get; private set; }

        public ConfigurationControl() {
            InitializeComponent();

            Loaded += ConfigurationControl_Loaded;
        }


        private void ConfigurationControl_Loaded(object sender, RoutedEventArgs e) {
            Title.Text += " " + App.VERSION;

            // Autostart
            // ---------------
            autoStart.IsChecked = AutoStartUp.IsEnabled;

            // Target
            // ---------------------
            if (GlobalSettings.TargetProgram == "AutoHotkey") {
                // Exactly one target box is checked for each known stored name; the branches
                // differ only in which box is set.
                targetAutoHotkeys.IsChecked = true;
                targetDbswin.IsChecked = false;
                targetDigora.IsChecked = false;
                targetCustom.IsChecked = false;
                targetDbswinAzerty.IsChecked = false;
            }
            else if (GlobalSettings.TargetProgram == "Digora") {
                targetAutoHotkeys.IsChecked = false;
                targetDbswin.IsChecked = false;
                targetDigora.IsChecked = true;
                targetCustom.IsChecked = false;
                targetDbswinAzerty.IsChecked = false;
            }
            else if (GlobalSettings.TargetProgram == "Dbswin") {
                targetAutoHotkeys.IsChecked = false;
                targetDbswin.IsChecked = true;
                targetDigora.IsChecked = false;
                targetCustom.IsChecked = false;
                targetDbswinAzerty.IsChecked = false;
            }
            else if (GlobalSettings.TargetProgram == "DbswinAzerty") {
                targetAutoHotkeys.IsChecked = false;
                targetDbswin.IsChecked = false;
                targetDigora.IsChecked = false;
                targetCustom.IsChecked = false;
                targetDbswinAzerty.IsChecked = true;
            }
            else if (GlobalSettings.TargetProgram == "Custom") {
                targetAutoHotkeys.IsChecked = false;
                targetDbswin.IsChecked = false;
                targetDigora.IsChecked = false;
                targetCustom.IsChecked = true;
                targetDbswinAzerty.IsChecked = false;
            }
            else {
                // An unknown or empty stored name is replaced by "AutoHotkey" in GlobalSettings at
                // once, so this fallback stays even if the dialog is then cancelled.
                GlobalSettings.TargetProgram = "AutoHotkey";
                targetAutoHotkeys.IsChecked = true;
                targetDbswin.IsChecked = false;
                targetDigora.IsChecked = false;
                targetDbswinAzerty.IsChecked = false;
                targetCustom.IsChecked = false;
            }

            // Works on a copy so the file dialog can change it without touching the setting before
            // OK.
            ahkScriptFile = GlobalSettings.AutoHotKeyScriptPath;

            // targets
            foreach (TargetFunction f in DigoraTarget.Instance.Functions) {
                // The same function objects fill all three lists of a target, so selecting by
                // object works in each and the item order follows the Functions order.
                targetDigoraAKeys.Items.Add(f);
                targetDigoraBKeys.Items.Add(f);
                targetDigoraNorthKeys.Items.Add(f);
            }

            // Preselects the function currently bound to each button; okButton_Click stores the
            // chosen SelectedIndex, which equals the function id because the target constructors
            // add ids 0, 1, 2 in list order.
            targetDigoraAKeys.SelectedItem = DigoraTarget.Instance.FindFunction(Button.A);
            targetDigoraBKeys.SelectedItem = DigoraTarget.Instance.FindFunction(Button.B);
            targetDigoraNorthKeys.SelectedItem = DigoraTarget.Instance.FindFunction(Button.North);

            foreach (TargetFunction f in DbswinTarget.Instance.Functions) {
                targetDbswinAKeys.Items.Add(f);
                targetDbswinBKeys.Items.Add(f);
                targetDbswinNorthKeys.Items.Add(f);
            }

            targetDbswinAKeys.SelectedItem = DbswinTarget.Instance.FindFunction(Button.A);
            targetDbswinBKeys.SelectedItem = DbswinTarget.Instance.FindFunction(Button.B);
            targetDbswinNorthKeys.SelectedItem = DbswinTarget.Instance.FindFunction(Button.North);

            foreach (TargetFunction f in DbswinAzertyTarget.Instance.Functions) {
                targetDbswinAzertyAKeys.Items.Add(f);
                targetDbswinAzertyBKeys.Items.Add(f);
                targetDbswinAzertyNorthKeys.Items.Add(f);
            }

            targetDbswinAzertyAKeys.SelectedItem = DbswinAzertyTarget.Instance.FindFunction(Button.A);
            targetDbswinAzertyBKeys.SelectedItem = DbswinAzertyTarget.Instance.FindFunction(Button.B);
            targetDbswinAzertyNorthKeys.SelectedItem = DbswinAzertyTarget.Instance.FindFunction(Button.North);

            // Custom target texts are shown and saved verbatim.
            targetCustomWindowName.Text = GlobalSettings.WindowName;
            targetCustomAKeys.Text = GlobalSettings.AKeys;
            targetCustomBKeys.Text = GlobalSettings.BKeys;
            targetCustomNorthKeys.Text = GlobalSettings.NorthKeys;


            // Connection
            // ----------------
            switch (GlobalSettings.UnitConnection) {
                // Any value other than SerialPort falls to the auto-connect branch, which disables
                // the port list.
                case UnitConnection.AutoConnect:
                default:
                connectAuto.IsChecked = true;
                connectManual.IsChecked = false;
                comPorts.IsEnabled = false;
                break;

                case UnitConnection.SerialPort:
                connectAuto.IsChecked = false;
                connectManual.IsChecked = true;
                comPorts.IsEnabled = true;
                break;
            }

            foreach (string s in QueryComPorts.Get()) {
                comPorts.Items.Add(s);
            }

            // Example: saved "COM7" with only COM1 and COM3 found gives the list COM1, COM3, COM7
            // with COM7 selected, so the saved port of an unplugged device is not lost on OK.
            bool hasComPort = false;
            foreach (string s in comPorts.Items) {
                if (s == GlobalSettings.ComPort) {
                    comPorts.SelectedItem = s;
                    hasComPort = true;
                    break;
                }
            }
            if (!hasComPort) {
                comPorts.Items.Add(GlobalSettings.ComPort);
                comPorts.SelectedItem = GlobalSettings.ComPort;
            }


            // Test
            // -------------
            testMode.IsChecked = GlobalSettings.TestModeEnabled;
        }

       
        /// <summary>
        /// Saves every target's page, not just the chosen one. The first checked box wins in the
        /// order AutoHotkey, Digora, Dbswin, DbswinAzerty; with none of them checked the target is
        /// saved as Custom.
        /// </summary>
        private void okButton_Click(object sender, RoutedEventArgs e) {
            // Target
            // ---------------------
            GlobalSettings.TargetProgram =
                targetAutoHotkeys.IsChecked == true ? "AutoHotkey" :
                targetDigora.IsChecked == true ? "Digora" :
                targetDbswin.IsChecked == true ? "Dbswin" :
                targetDbswinAzerty.IsChecked == true ? "DbswinAzerty" :
                    "Custom";

            // SelectedIndex is -1 when a list has no selection, and that value is stored as is.
            GlobalSettings.DigoraAFunction = targetDigoraAKeys.SelectedIndex;
            GlobalSettings.DigoraBFunction = targetDigoraBKeys.SelectedIndex;
            GlobalSettings.DigoraNorthFunction = targetDigoraNorthKeys.SelectedIndex;

            GlobalSettings.DbswinAFunction = targetDbswinAKeys.SelectedIndex;
            GlobalSettings.DbswinBFunction = targetDbswinBKeys.SelectedIndex;
            GlobalSettings.DbswinNorthFunction = targetDbswinNorthKeys.SelectedIndex;

            GlobalSettings.DbswinAzertyAFunction = targetDbswinAzertyAKeys.SelectedIndex;
            GlobalSettings.DbswinAzertyBFunction = targetDbswinAzertyBKeys.SelectedIndex;
            GlobalSettings.DbswinAzertyNorthFunction = targetDbswinAzertyNorthKeys.SelectedIndex;

            GlobalSettings.WindowName = targetCustomWindowName.Text;
            GlobalSettings.AKeys = targetCustomAKeys.Text;
            GlobalSettings.BKeys = targetCustomBKeys.Text;
            GlobalSettings.NorthKeys = targetCustomNorthKeys.Text;


            // Connection
            // ----------------
            if (connectManual.IsChecked == true) {
                GlobalSettings.UnitConnection = UnitConnection.SerialPort;
            }
            else {
                GlobalSettings.UnitConnection = UnitConnection.AutoConnect;
            }

            // Saved even in auto-connect mode, so the manual port is remembered.
            GlobalSettings.ComPort = (string)comPorts.SelectedItem;



            // Autostart
            // ---------------
            if (autoStart.IsChecked == true && !AutoStartUp.IsEnabled) {
                // Autostart is changed only when the box differs from the current state; an
                // indeterminate box changes nothing.
                AutoStartUp.Enable();
            }
            else if (autoStart.IsChecked == false && AutoStartUp.IsEnabled) {
                AutoStartUp.Disable();
            }


            // Test
            // --------------
            GlobalSettings.TestModeEnabled = testMode.IsChecked == true;
            // Commits the path chosen with selectScriptButton.
            GlobalSettings.AutoHotKeyScriptPath = ahkScriptFile;


            // OK, close
            // --------------
            DoShutdown = false;
            // Setting DialogResult ends a window shown with ShowDialog; true tells the caller the
            // settings were saved.
            Window.GetWindow(this).DialogResult = true;
            Window.GetWindow(this).Close();
        }

        private void cancelButton_Click(object sender, RoutedEventArgs e) {
            DoShutdown = false;
            // Nothing is written to GlobalSettings here.
            Window.GetWindow(this).DialogResult = false;
            Window.GetWindow(this).Close();
        }

        private void shutdownButton_Click(object sender, RoutedEventArgs e) {
            // DialogResult is false as with Cancel, so the caller must check DoShutdown to see the
            // request.
            DoShutdown = true;
            Window.GetWindow(this).DialogResult = false;
            Window.GetWindow(this).Close();
        }

        private void connectManual_Checked(object sender, RoutedEventArgs e) {
            // The port list is usable only for a manual connection.
            comPorts.IsEnabled = connectManual.IsChecked == true;
        }


        private void ConnectTest_Checked(object sender, RoutedEventArgs e) {

        }

        private void UpdateDetailsVisibility() {
            // Shows the details panel of the checked target and collapses the others; the Checked
            // handlers of the target boxes below call this.
            targetAutoHotkeysDetails.Visibility = targetAutoHotkeys.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
            targetDigoraDetails.Visibility = targetDigora.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
            targetDbswinDetails.Visibility = targetDbswin.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
            targetCustomDetails.Visibility = targetCustom.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
            targetDbswinAzertyDetails.Visibility = targetDbswinAzerty.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
        }
        private void targetDigora_Checked(object sender, RoutedEventArgs e) {
            UpdateDetailsVisibility();
        }

        private void targetDbswin_Checked(object sender, RoutedEventArgs e) {
            UpdateDetailsVisibility();
        }

        private void targetDbswinAzerty_Checked(object sender, RoutedEventArgs e) {
            UpdateDetailsVisibility();
        }

        private void targetCustom_Checked(object sender, RoutedEventArgs e) {
            UpdateDetailsVisibility();
        }

        private void selectScriptButton_Click(object sender, RoutedEventArgs e) {
            var dlg = new OpenFileDialog();
            dlg.Filter = "AutoHotKey scripts (*.ahk)|*.ahk|All files (*.*)|*.*";

            // Preselects the current script when it still exists, else starts in the application
            // folder.
            if (File.Exists(ahkScriptFile)) dlg.FileName = ahkScriptFile;
            else dlg.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;

            // ShowDialog returns false or null on cancel, which leaves the previous path.
            if (dlg.ShowDialog() == true) {
                ahkScriptFile = dlg.FileName;
            }
        }

    }

}
