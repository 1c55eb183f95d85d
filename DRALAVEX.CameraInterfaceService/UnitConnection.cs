namespace DRALAVEX.CameraInterfaceService
{
    /// <summary>
    /// How the listener finds the unit; GlobalSettings stores it as its int.
    /// </summary>
    public enum UnitConnection
    {
        AutoConnect = 0,
        SerialPort = 1
    }
}
