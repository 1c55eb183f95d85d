using System.Windows;

namespace DRALAVEX.CameraInterfaceService
{
    /// <summary>
    /// The application's main window; the service lives in the tray, so it is never shown.
    /// </summary>
    public class MainWindow : Window
    {
    }
}
