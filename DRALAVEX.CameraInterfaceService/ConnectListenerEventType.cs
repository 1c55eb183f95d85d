namespace DRALAVEX.CameraInterfaceService
{
    /// <summary>
    /// What a ConnectionListenerEventArgs reports.
    /// </summary>
    public enum ConnectListenerEventType
    {
        Connected,
        ConnectionFailed
    }
}
