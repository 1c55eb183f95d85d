/*
 * Declares two theme choices, Gray and Blue, as enum values.
 */
namespace DRALAVEX.SharedUI
{
    public enum Themes
    {
        Gray,
        Blue
    }
}
