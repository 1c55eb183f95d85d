namespace DRALAVEX.SharedUI
{
    /// <summary>
    /// The edge or corner a window is resized from. The values are the Win32 WMSZ numbers, which
    /// ResizeWindowUtillities adds to SC_SIZE.
    /// </summary>
    public enum ResizeDirection
    {
        Left = 1,
        Right = 2,
        Top = 3,
        TopLeft = 4,
        TopRight = 5,
        Bottom = 6,
        BottomLeft = 7,
        BottomRight = 8
    }
}
