/*
 * Shows the given content under the given title in a dialog window with its own title bar.
 * Dragging that bar with the left button moves the window, and a press on the close element closes
 * it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DRALAVEX.SharedUI
{
    /// <summary>
    /// Interaction logic for XODialogWindow.xaml
    /// </summary>
    public partial class XODialogWindow : Window
    {        
        public XODialogWindow()
        {
            InitializeComponent();
        }
        public XODialogWindow(object content, string title)
        {
            InitializeComponent();
            Title = title;
            // InnerContent comes from the markup, so it exists only once InitializeComponent has
            // run.
            InnerContent.Content = content;
        }

        private void windowTitleBar_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove works only while the left button is down.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        private void closeCanvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Close();
        }
    }

}
