// Stand-in for the Hardcodet.Wpf.TaskbarNotification tray icon library, whose package is not
// served here: only the members that the service calls, handed on to Windows Forms' NotifyIcon.
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;

namespace Hardcodet.Wpf.TaskbarNotification
{
    /// <summary>
    /// The symbol shown beside a balloon tip's text.
    /// </summary>
    public enum BalloonIcon
    {
        Info = ToolTipIcon.Info,
        Warning = ToolTipIcon.Warning
    }

    /// <summary>
    /// An icon in the notification area that runs a command when it is left-clicked.
    /// </summary>
    public class TaskbarIcon : IDisposable
    {
        private readonly NotifyIcon notifyIcon = new NotifyIcon();

        public TaskbarIcon()
        {
            notifyIcon.MouseClick += NotifyIcon_MouseClick;
        }

        public Icon Icon
        {
            get { return notifyIcon.Icon; }
            set { notifyIcon.Icon = value; }
        }

        public Visibility Visibility
        {
            get { return notifyIcon.Visible ? Visibility.Visible : Visibility.Hidden; }
            set { notifyIcon.Visible = value == Visibility.Visible; }
        }

        public ICommand LeftClickCommand { get; set; }

        public object LeftClickCommandParameter { get; set; }

        public void ShowBalloonTip(string title, string message, BalloonIcon symbol)
        {
            notifyIcon.ShowBalloonTip(10000, title, message, (ToolTipIcon)symbol);
        }

        public void Dispose()
        {
            notifyIcon.Dispose();
        }

        private void NotifyIcon_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && LeftClickCommand != null && LeftClickCommand.CanExecute(LeftClickCommandParameter))
            {
                LeftClickCommand.Execute(LeftClickCommandParameter);
            }
        }
    }
}
