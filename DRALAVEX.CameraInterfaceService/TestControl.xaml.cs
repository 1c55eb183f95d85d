/*
 * Lets the test window simulate the A, B and North buttons by calling
 * App.HandleButtonActivatedEvent directly on the UI thread, bypassing the listener and the
 * dispatcher.
 */
using System.Windows;
using System.Windows.Controls;

namespace DRALAVEX.CameraInterfaceService
{
    /// <summary>
    /// Interaction logic for TestControl.xaml
    /// </summary>
    public partial class TestControl : UserControl
    {
        /// <summary>
        /// Kept from construction so the click handlers can reach the current target through the
        /// App.
        /// </summary>
        readonly App app;

        public TestControl(App app)
        {
            this.app = app;
            InitializeComponent();
        }

        void aButton_Click(object sender, RoutedEventArgs e)
        {
            app.HandleButtonActivatedEvent(this, new ButtonActivatedEventArgs(Button.A));
        }
        void northButton_Click(object sender, RoutedEventArgs e)
        {
            app.HandleButtonActivatedEvent(this, new ButtonActivatedEventArgs(Button.North));
        }
        void bButton_Click(object sender, RoutedEventArgs e)
        {
            app.HandleButtonActivatedEvent(this, new ButtonActivatedEventArgs(Button.B));
        }
    }
}
