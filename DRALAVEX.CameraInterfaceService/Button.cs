namespace DRALAVEX.CameraInterfaceService
{
    /// <summary>
    /// A button on the DRALAVEX unit.
    /// </summary>
    public enum Button
    {
        A,
        B,
        North
    }
}
