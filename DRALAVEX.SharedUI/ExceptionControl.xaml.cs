/*
 * Shows an exception in a modal error window with a caption, a short message and a details text
 * built from the whole chain of inner exceptions. Every static ShowAsDialog overload ends in the
 * four-argument one, which passes a new control to XOWindow.ShowDialog with the title "Error". The
 * ignore button is enabled only when allowContinue is true and closes the hosting window. The
 * shutdown button ends the process with exit code 0.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace DRALAVEX.SharedUI
{
    /// <summary>
    /// Interaction logic for ExceptionControl.xaml
    /// </summary>
    public partial class ExceptionControl : UserControl
    {
        public static void ShowAsDialog(Exception e, bool allowContinue)
        {
            // Default caption, with the message taken from the exception itself.
            ShowAsDialog(e, "An error has ocurred", e.Message, allowContinue);
        }

        public static void ShowAsDialog(Exception e, string caption, bool allowContinue)
        {
            ShowAsDialog(e, caption, e.Message, allowContinue);
        }

        public static void ShowAsDialog(Exception e, string caption, string message, bool allowContinue)
        {
            ExceptionControl control = new ExceptionControl(e, caption, message, allowContinue);
            XOWindow.ShowDialog(null, control, "Error");
        }

        public ExceptionControl(Exception e, string caption, string message, bool allowContinue)
        {
            InitializeComponent();
            ignoreButton.IsEnabled = allowContinue;

            this.message.Text = message;
            this.caption.Text = caption;

            StringBuilder messages = new StringBuilder();
            string seperator = "";
            // Walks from the outer exception inward, adding each one's type, message and stack
            // trace, with a separator line before every exception after the first.
            while (e != null) {
                // On the first pass the separator is empty, so only a blank line is written.
                messages.AppendLine(seperator);
                messages.AppendLine(string.Format("Exception: {0}", e.GetType().ToString()));
                messages.AppendLine(string.Format("Message: {0}", e.Message));
                messages.AppendLine(e.StackTrace);
                messages.AppendLine();
                seperator = "--- Inner exception:";
                e = e.InnerException;
            }
            details.Text = messages.ToString();
        }

        private void ignoreButton_Click(object sender, RoutedEventArgs e)
        {
            // Closes the window that hosts this control, as created by ShowDialog.
            Window.GetWindow(this).Close();
        }

        private void shutdownButton_Click(object sender, RoutedEventArgs e)
        {
            System.Environment.Exit(0);
        }
    }
}
