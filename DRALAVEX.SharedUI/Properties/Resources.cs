namespace DRALAVEX.SharedUI.Properties
{
    using System.Drawing;

    /// <summary>
    /// The images that SharedUI embeds for its callers.
    /// </summary>
    public static class Resources
    {
        /// <summary>
        /// The DRALAVEX logo, read from the embedded xologo.ico.
        /// </summary>
        public static Icon xologo
        {
            get
            {
                return new Icon(typeof(Resources).Assembly.GetManifestResourceStream("DRALAVEX.SharedUI.xologo.ico"));
            }
        }
    }
}
