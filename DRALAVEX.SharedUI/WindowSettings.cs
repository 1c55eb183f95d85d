/*
 * Holds a WPF window's position, size, opacity and topmost flag, so a layout can be captured from
 * a window with Create and written back to a window with Apply. Only Opacity and TopMost raise
 * PropertyChanged, so bindings see changes to those two values but not to the position or size.
 */
namespace DRALAVEX.SharedUI
{
    using System.ComponentModel;
    using System.Windows;

    public class WindowSettings : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for the two notifying properties; Apply reads these directly rather than
        /// going through the properties.
        /// </summary>
        private double opacity;
        private bool topMost;

        public double Top { get; set; }

        public double Left { get; set; }

        public double Height { get; set; }

        public double Width { get; set; }

        public double Opacity
        {
            get
            {
                return this.opacity;
            }

            set
            {
                this.opacity = value;
                this.OnPropertyChanged("Opacity");
            }
        }

        public bool TopMost
        {
            get
            {
                return this.topMost;
            }

            set
            {
                this.topMost = value;
                this.OnPropertyChanged("TopMost");
            }
        }

        /// <summary>
        /// When no layout has been captured, the defaults give an opaque 300 by 200 window at 0,0.
        /// </summary>
        public WindowSettings()
        {
            // These assignments raise PropertyChanged, but no handler can be attached yet while
            // the constructor runs.
            this.Opacity = 1;
            this.TopMost = false;
            this.Height = 200;
            this.Width = 300;
        }

        /// <summary>
        /// Create <see cref="WindowSettings"/> from <paramref name="window"/>.
        /// </summary>
        public static WindowSettings Create(Window window)
        {
            // The object initializer runs after the constructor, so the captured values replace
            // the defaults; topMost is set as a field, so no TopMost change is raised.
            return new WindowSettings()
            {
                Top = window.Top,
                Left = window.Left,
                Height = window.Height,
                Width = window.Width,
                Opacity = window.Opacity,
                topMost = window.Topmost
            };
        }

        /// <summary>
        /// Apply window settings to <paramref name="window"/>.
        /// </summary>
        public void Apply(Window window)
        {
            // All six captured values are written back, so the window takes on exactly the layout
            // that Create recorded.
            window.Top = this.Top;
            window.Left = this.Left;
            window.Height = this.Height;
            window.Width = this.Width;
            window.Opacity = this.opacity;
            window.Topmost = this.topMost;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            // The null check skips raising the event when no handler is attached.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
