/*
 * Hosts content in a WPF window whose own elements act as the title bar, caption buttons and
 * resize borders. Once the native handle exists, the SourceInitialized handler hooks the static
 * WindowProc into the window. WindowProc raises the shared ShutdownMessageReceived event on
 * WM_QUERYENDSESSION, and on WM_GETMINMAXINFO it fits the maximized bounds to the nearest
 * monitor's work area. With uniform resizing on, DragHook is hooked as well and rewrites each
 * WINDOWPOSCHANGING request so that width and height keep one aspect ratio. A WindowSettings
 * object supplies the starting bounds and forwards later Opacity and TopMost changes, and the
 * static Show and ShowDialog helpers build, size and place a window relative to an owner element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Runtime.InteropServices;
using System.Windows.Controls.Primitives;
using DRALAVEX.Localization;
using System.Windows.Interop;

namespace DRALAVEX.SharedUI
{
    /// <summary>
    /// Interaction logic for XOWindow.xaml
    /// </summary>
    public partial class XOWindow : Window
    {
        /// <summary>
        /// The size that Show and the short ShowDialog overload give the window.
        /// </summary>
        public static readonly double DEFAULT_HEIGHT = 400;
        public static readonly double DEFAULT_WIDTH = 500;

        /// <summary>
        /// Opaque grey stroke for the caption-button icons at rest; every MouseLeave handler puts
        /// it back.
        /// </summary>
        private static SolidColorBrush ICON_BRUSH = new SolidColorBrush(Color.FromArgb(255, 139, 139, 139));
        /// <summary>
        /// Stroke the MouseEnter handlers give an icon while the pointer is over its caption
        /// button.
        /// </summary>
        private static SolidColorBrush ICON_MOUSE_OVER_BRUSH = new SolidColorBrush(Colors.White);

        /// <summary>
        /// Stays null until SourceInitialized has run; the border handlers pass it to
        /// ResizeWindowUtillities to start a native resize.
        /// </summary>
        private HwndSource hwndSource;
        /// <summary>
        /// Static backing delegate for ShutdownMessageReceived, so the WindowProc of every XOWindow
        /// instance raises the same handlers.
        /// </summary>
        private static EventHandler m_shutdownMessageReceived;
        /// <summary>
        /// Height divided by width. The settings constructor sets it; otherwise DragHook takes it
        /// from the first size requested.
        /// </summary>
        private double aspectRatio = 0;
        /// <summary>
        /// Taken from the constructor argument; it only decides whether DragHook is added to the
        /// window's hooks.
        /// </summary>
        public bool UniformResize { get; private set; }

        /// <summary>
        /// Writes the monitor's full bounds and work area into the MONITORINFO instance passed in;
        /// WmGetMinMaxInfo reads both.
        /// </summary>
        [DllImport("user32")]
        static internal extern bool GetMonitorInfo(IntPtr hMonitor, MONITORINFO lpmi);

        [DllImport("User32")]
        static internal extern IntPtr MonitorFromWindow(IntPtr handle, int flags);

        /// <summary>
        /// Sequential layout of four ints, as in the Win32 RECT, so it can be marshalled inside
        /// MONITORINFO; the field order must not change.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;

            public static readonly RECT Empty = new RECT();

            /// <summary>
            /// Width takes the absolute value but Height does not, so top 10 and bottom 4 give a
            /// Height of -6, while left 10 and right 4 give a Width of 6.
            /// </summary>
            public int Width { get { return Math.Abs(right - left); } }
            public int Height { get { return bottom - top; } }

            public RECT(int left, int top, int right, int bottom)
            {
                this.left = left;
                this.top = top;
                this.right = right;
                this.bottom = bottom;
            }

            public RECT(RECT rcSrc)
            {
                this.left = rcSrc.left;
                this.top = rcSrc.top;
                this.right = rcSrc.right;
                this.bottom = rcSrc.bottom;
            }

            public bool IsEmpty
            {
                get
                {
                    // A zero or inverted extent counts as empty; left 5 with right 5 is empty even
                    // if the height is positive.
                    return left >= right || top >= bottom;
                }
            }

            public override string ToString()
            {
                if (this == Empty)
                {
                    return "RECT {Empty}";
                }
                return "RECT { left : " + left + " / top : " + top + " / right : " + right + " / bottom : " + bottom + " }";
            }

            public override bool Equals(object obj)
            {
                // Null and boxed values of any other type return false before the unboxing cast
                // can throw.
                if (!(obj is RECT))
                    return false;

                return (this == (RECT)obj);
            }

            /// <summary>Return the HashCode for this struct (not garanteed to be unique)</summary>
            public override int GetHashCode()
            {
                // An int hashes to its own value, so this is the plain sum of the fields;
                // (1,2,3,4) and (4,3,2,1) both give 10.
                return left.GetHashCode() + top.GetHashCode() + right.GetHashCode() + bottom.GetHashCode();
            }


            /// <summary> Determine if 2 RECT are equal (deep compare)</summary>
            public static bool operator ==(RECT rect1, RECT rect2)
            {
                return (rect1.left == rect2.left && rect1.top == rect2.top && rect1.right == rect2.right && rect1.bottom == rect2.bottom);
            }

            /// <summary> Determine if 2 RECT are different(deep compare)</summary>
            public static bool operator !=(RECT rect1, RECT rect2)
            {
                return !(rect1 == rect2);
            }
        }

        /// <summary>
        /// A class rather than a struct, so the instance itself goes to GetMonitorInfo by
        /// reference; cbSize starts out as the marshalled size of the type, which the call expects.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public class MONITORINFO
        {
            public int cbSize = Marshal.SizeOf(typeof(MONITORINFO));
            public RECT rcMonitor = new RECT();
            public RECT rcWork = new RECT();
            public int dwFlags = 0;
        }

        /// <summary>
        /// Keeps the window's height/width ratio during a native resize. The new width is the mean
        /// of the requested width and the width the requested height implies: (cy + r·cx) / (2r)
        /// equals (cy/r + cx) / 2. Example with r = 0.75 (an 800×600 saved size) and a request for
        /// 1000×600: width = (600 + 750) / 1.5 = 900 and height = 900 × 0.75 = 675.
        /// </summary>
        private IntPtr DragHook(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handeled)
        {
            switch ((WM)msg)
            {
                case WM.WINDOWPOSCHANGING:
                    WINDOWPOS position = (WINDOWPOS)Marshal.PtrToStructure(lParam, typeof(WINDOWPOS));
                    // Requests carrying the NOMOVE flag are passed on unchanged.
                    if ((position.flags & (int)SWP.NOMOVE) != 0)
                    {
                        return IntPtr.Zero;
                    }

                    // Without a root visual there is nothing to adjust, so the request passes
                    // through untouched.
                    Window wnd = (Window)HwndSource.FromHwnd(hwnd).RootVisual;
                    if (wnd == null)
                    {
                        return IntPtr.Zero;
                    }

                    bool changedPos = false;

                    // Uniform resize of width and height, keeping the aspect ratio by averaging the requested width and height.
                    if (position.cx != 0 || position.cy !=0 || position.x != 0 || position.y != 0)
                    {
                        double height = position.cy;
                        double width = position.cx;
                        // When the settings constructor gave no ratio, the first request with a
                        // non-zero width fixes it for the rest of the window's life.
                        if (aspectRatio == 0 && width != 0)
                        {
                            aspectRatio = height / width;
                        }

                        double newWidthFraction = (height + aspectRatio * width) / (2 * aspectRatio);
                        double newHeighthFraction = newWidthFraction * aspectRatio;

                        // The casts truncate toward zero, so 899.6 becomes 899.
                        position.cx = (int)newWidthFraction;
                        position.cy = (int)newHeighthFraction;

                        changedPos = true;
                    }

                    if (!changedPos)
                        return IntPtr.Zero;

                    // Copies the adjusted structure back into the buffer the message points to, so
                    // the system uses the new size, and marks the message handled.
                    Marshal.StructureToPtr(position, lParam, true);
                    handeled = true;
                    break;
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Rewrites the MINMAXINFO the system passed in so that a maximized window fills the work
        /// area of the monitor nearest to it. ptMaxPosition is relative to that monitor's top-left
        /// corner: a monitor at (1920,0)–(3840,1080) with its work area at (1920,0)–(3840,1040)
        /// yields a position of (0,0) and a size of 1920×1040.
        /// </summary>
        static private void WmGetMinMaxInfo(IntPtr hwnd, IntPtr lParam)
        {
            MINMAXINFO mmi = (MINMAXINFO)Marshal.PtrToStructure(lParam, typeof(MINMAXINFO));

            // Adjust the maximized size and position to fit the work area of the correct monitor
            int MONITOR_DEFAULTTONEAREST = 2;
            // NEAREST yields a monitor even for a window off every screen; a zero handle leaves
            // the maximize limits as the system gave them.
            IntPtr monitor = MonitorFromWindow(hwnd, MONITOR_DEFAULTTONEAREST);

            if (monitor != IntPtr.Zero)
            {
                MONITORINFO monitorInfo = new MONITORINFO();
                GetMonitorInfo(monitor, monitorInfo);

                RECT rcWorkArea = monitorInfo.rcWork;
                RECT rcMonitorArea = monitorInfo.rcMonitor;
                mmi.ptMaxPosition.x = Math.Abs(rcWorkArea.left - rcMonitorArea.left);
                mmi.ptMaxPosition.y = Math.Abs(rcWorkArea.top - rcMonitorArea.top);
                mmi.ptMaxSize.x = Math.Abs(rcWorkArea.right - rcWorkArea.left);
                mmi.ptMaxSize.y = Math.Abs(rcWorkArea.bottom - rcWorkArea.top);
            }

            // Written back in every case; when no monitor was found the structure is unchanged.
            Marshal.StructureToPtr(mmi, lParam, true);
        }

        /// <summary>
        /// Lock-free add and remove. Each pass builds a new delegate from a snapshot of the field
        /// and stores it only if the field still holds that snapshot. If another thread changed the
        /// field in between, CompareExchange returns the newer value and the loop retries with it.
        /// </summary>
        public static event EventHandler ShutdownMessageReceived
        {
            add
            {
                EventHandler prevHandler;
                EventHandler newHandler = m_shutdownMessageReceived;
                do
                {
                    prevHandler = newHandler;
                    EventHandler newHandlerTemp = (EventHandler)Delegate.Combine(prevHandler, value);
                    newHandler = Interlocked.CompareExchange(ref m_shutdownMessageReceived, newHandlerTemp, prevHandler);
                } while (newHandler != prevHandler);
            }
            remove
            {
                EventHandler prevHandler;
                EventHandler newHandler = m_shutdownMessageReceived;
                do
                {
                    prevHandler = newHandler;
                    EventHandler newHandlerTemp = (EventHandler)Delegate.Remove(prevHandler, value);
                    newHandler = Interlocked.CompareExchange(ref m_shutdownMessageReceived, newHandlerTemp, prevHandler);
                } while (newHandler != prevHandler);
            }
        }

        /// <summary>
        /// Static and shared by all instances; the constructor's SourceInitialized handler adds it
        /// once per window. It always returns zero.
        /// </summary>
        private static IntPtr WindowProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            switch (msg)
            {
                // Raises the shared event with a null sender and does not mark the message
                // handled.
                case (int)WM.QUERYENDSESSION:
                    if (m_shutdownMessageReceived != null)
                        m_shutdownMessageReceived(null, EventArgs.Empty);
                    break;
                case (int)WM.GETMINMAXINFO:
                    WmGetMinMaxInfo(hwnd, lParam);
                    handled = true;
                    break;
            }
            return IntPtr.Zero;
        }

         #region WindowSettings
        /// <summary>
        /// Set by the three-argument constructor and replaced by the four-argument one.
        /// </summary>
        private WindowSettings settings;
        public WindowSettings WindowSettings { get { return settings; } private set { settings = value; } }
        #endregion

        #region Constructors
        /// <summary>
        /// The hooks need the native handle, so they are attached in SourceInitialized and not
        /// here. InnerContent can be set only after InitializeComponent has created it. Every
        /// instance starts with settings from WindowSettings.Create, which the four-argument
        /// constructor then replaces.
        /// </summary>
        public XOWindow(object content, string title, bool uniformResize)
        {
            UniformResize = uniformResize;
            InitializeComponent();
            SourceInitialized += (s, ea) =>
            {
                // The sender is this window, and its presentation source is an HwndSource once
                // SourceInitialized has fired.
                this.hwndSource = PresentationSource.FromVisual((Visual)s) as HwndSource;
                hwndSource.AddHook(new HwndSourceHook(WindowProc)); 
                if (uniformResize)
                        hwndSource.AddHook(DragHook);
            };
            Title = title;
            this.InnerContent.Content = content;

            this.WindowSettings = WindowSettings.Create(this);
        }

        /// <summary>
        /// Runs the three-argument constructor first, then overwrites its settings with the given
        /// ones. The bounds are copied once; afterwards only Opacity and TopMost changes are
        /// forwarded, through PropertyChanged. The aspect ratio comes from the saved size, so 600
        /// high by 800 wide gives 0.75 for DragHook.
        /// </summary>
        public XOWindow(object content, string title, WindowSettings settings, bool uniformResize) : this(content, title, uniformResize)
        {
            this.WindowSettings = settings;
            Height = this.WindowSettings.Height;
            Width = this.WindowSettings.Width;
            Top = this.WindowSettings.Top;
            Left = this.WindowSettings.Left;
            WindowSettings.PropertyChanged += WindowSettings_PropertyChanged;
            aspectRatio = WindowSettings.Height / WindowSettings.Width;
        }
        #endregion

        /// <summary>
        /// Modeless: returns at once without waiting. The owner may be any element inside a window,
        /// because GetWindow finds the window that contains it, and the size is set to the
        /// defaults.
        /// </summary>
        public static void Show(DependencyObject owner, object content, string title)
        {
            XOWindow wnd = new XOWindow(content, title, false);
            wnd.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            wnd.Owner = Window.GetWindow(owner);
            wnd.Height = DEFAULT_HEIGHT;
            wnd.Width = DEFAULT_WIDTH;
            wnd.Show();
        }

        /// <summary>
        /// Hidden rather than Collapsed, so the caption buttons keep their layout space when
        /// hidden.
        /// </summary>
        private bool hideControlBox = false;
        public bool HideControlBox
        {
            get { return hideControlBox; }
            set
            {
                hideControlBox = value;
                if (!value)
                {
                    closeCanvas.Visibility = System.Windows.Visibility.Visible;
                    minimizeCanvas.Visibility = System.Windows.Visibility.Visible;
                    restoreMaximizeCanvas.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    closeCanvas.Visibility = System.Windows.Visibility.Hidden;
                    minimizeCanvas.Visibility = System.Windows.Visibility.Hidden;
                    restoreMaximizeCanvas.Visibility = System.Windows.Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Both sizes are given here, so the dialog uses SizeToContent.Manual at 500×400.
        /// </summary>
        public static bool ShowDialog(DependencyObject owner, object content, string title)
        {
            return ShowDialog(owner, content, title, DEFAULT_WIDTH, DEFAULT_HEIGHT);
        }

        /// <summary>
        /// The owner's window is disabled while the dialog is open and re-enabled in finally, even
        /// if construction or ShowDialog throws. With no owner, the dialog centres on the screen
        /// instead of on the owner. Returns true only when the dialog result is true; a null or
        /// false result both give false.
        /// </summary>
        public static bool ShowDialog(DependencyObject owner, object content, string title, double? width, double? height)
        {
            if (owner != null)
            {
                Window.GetWindow(owner).IsEnabled = false;
            }
            try
            {
                XOWindow wnd = new XOWindow(content, title, false);
                if (owner != null)
                {
                    wnd.Owner = Window.GetWindow(owner);
                    wnd.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                }
                else
                {
                    wnd.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                }
                if (width.HasValue) wnd.Width = width.Value;
                if (height.HasValue) wnd.Height = height.Value;
                // The dimension left null follows the content: both given → Manual, width only →
                // Height, neither → WidthAndHeight, height only → Width.
                wnd.SizeToContent = width.HasValue && height.HasValue ? SizeToContent.Manual :
                                    width.HasValue && !height.HasValue ? SizeToContent.Height :
                                    !width.HasValue && !height.HasValue ? SizeToContent.WidthAndHeight : SizeToContent.Width;
                bool? res = wnd.ShowDialog();
                return res != null && res.Value;
            }
            finally
            {
                if (owner != null)
                {
                    Window.GetWindow(owner).IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Names are compared as literal strings; any other property change is ignored.
        /// </summary>
        private void WindowSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Opacity")
            {
                this.Opacity = WindowSettings.Opacity;
            }
            else if (e.PropertyName == "TopMost")
            {
                this.Topmost = WindowSettings.TopMost;
            }
        }

        /// <summary>
        /// Starts the same bottom-left resize as borderBottomLeft_MouseDown.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            ResizeWindowUtillities.ResizeWindow(hwndSource,ResizeDirection.BottomLeft);
        }

        // on mouse down for the border controls the window is resized in the direction of that border.
        private void borderTop_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ResizeWindowUtillities.ResizeWindow(hwndSource, ResizeDirection.Top);
        }
        private void borderTopLeft_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ResizeWindowUtillities.ResizeWindow(hwndSource, ResizeDirection.TopLeft);
        }
        private void borderTopRight_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ResizeWindowUtillities.ResizeWindow(hwndSource, ResizeDirection.TopRight);
        }
        private void borderLeft_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ResizeWindowUtillities.ResizeWindow(hwndSource, ResizeDirection.Left);
        }
        private void borderRight_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ResizeWindowUtillities.ResizeWindow(hwndSource, ResizeDirection.Right);
        }
        private void borderBottom_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ResizeWindowUtillities.ResizeWindow(hwndSource, ResizeDirection.Bottom);
        }
        private void borderBottomLeft_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ResizeWindowUtillities.ResizeWindow(hwndSource, ResizeDirection.BottomLeft);
        }
        private void borderBottomRight_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ResizeWindowUtillities.ResizeWindow(hwndSource, ResizeDirection.BottomRight);
        }
        #region window events

        //since the window chrome is hidded I decided to make the windowTitleBar rect as a hidden rectangle that you click and drag to move the window.
        private void windowTitleBar_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove works only while the left button is down.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        // clicking the close button closes the window.
        private void closeCanvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Close();
        }
        private void minimizeCanvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.WindowState = System.Windows.WindowState.Minimized;
        }
        private void restoreMaximizeCanvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Toggles between maximized and normal; from minimized the window goes to maximized.
            this.WindowState = (this.WindowState == System.Windows.WindowState.Maximized ? WindowState.Normal : WindowState.Maximized);
        }
        private void DockPanel_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // ClickCount is 2 only for the second click of a quick double click, so single clicks
            // on the panel do nothing here.
            if (e.ClickCount == 2)
            {
                if (this.WindowState != System.Windows.WindowState.Maximized)
                {
                    this.WindowState = System.Windows.WindowState.Maximized;
                }
                else
                {
                    this.WindowState = System.Windows.WindowState.Normal;
                }
            }
        }

        /* when maximized, set the outerBorder margin to 0 and show the restore button
           when restored, set the outerBorder back to an inset and show the maximize button
        */
        protected override void OnStateChanged(EventArgs e)
        {
            // The base call comes first, so the StateChanged handlers have run before the chrome
            // is adjusted.
            base.OnStateChanged(e);
            if (this.WindowState == System.Windows.WindowState.Maximized)
            {
                outerBorder.Margin = new Thickness(0, 0, 0, 0);
                restoreCanvas.Visibility = System.Windows.Visibility.Visible;
                maximizeCanvas.Visibility = System.Windows.Visibility.Hidden;
            }
            else
            {
                // A 10-unit inset on the right and bottom only, in the normal state.
                outerBorder.Margin = new Thickness(0, 0, 10, 10);
                restoreCanvas.Visibility = System.Windows.Visibility.Hidden;
                maximizeCanvas.Visibility = System.Windows.Visibility.Visible;
            }
        }

        // The next few methods control the mouse events for the Canvas buttons.
        // The most simple of the tasks is the close button
        // you can close the window by clicking the button.
        // on enter and leave i make the Svg icons glow white.
        private void closeCanvas_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The close icon is drawn with two paths, so both get the stroke.
            xPath1.Stroke = ICON_MOUSE_OVER_BRUSH;
            xPath2.Stroke = ICON_MOUSE_OVER_BRUSH;
        }

        private void closeCanvas_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            xPath1.Stroke = ICON_BRUSH;
            xPath2.Stroke = ICON_BRUSH;
        }
        #region RestoreMaximize mouse events
        /*
         on enter and leave, the maximize button glows.
         */
        private void maximizeCanvas_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            rmRect1.Stroke = ICON_BRUSH;
        }

        private void maximizeCanvas_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            rmRect1.Stroke = ICON_MOUSE_OVER_BRUSH;
        }
        #endregion

        #region minimize mouse events
        /*
       on clickEvents for the minimize Button, The window state is set to minimized which makes the window no longer visible.
       on enter and leave, the svg button glows.
       */
        private void minimizeCanvas_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            minRect1.Stroke = ICON_MOUSE_OVER_BRUSH;

        }
        private void minimizeCanvas_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            minRect1.Stroke = ICON_BRUSH;
        }
        #endregion


        #region restore
        /*
            on enter and leave, this button glows.
        */
        private void restoreCanvas_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The restore icon is two polygons, and both change together.
            nPoly1.Stroke = ICON_MOUSE_OVER_BRUSH;
            nPoly2.Stroke = ICON_MOUSE_OVER_BRUSH;
        }
        private void restoreCanvas_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            nPoly1.Stroke = ICON_BRUSH;
            nPoly2.Stroke = ICON_BRUSH;
        }
        #endregion

        #endregion

        #region WINDOW SIZE STRUCTURES
        /// <summary>
        /// Field order matches the Win32 MINMAXINFO, so PtrToStructure maps the buffer in lParam;
        /// only ptMaxSize and ptMaxPosition are changed here.
        /// </summary>
        public struct MINMAXINFO
        {
            public POINTAPI ptReserved;
            public POINTAPI ptMaxSize;
            public POINTAPI ptMaxPosition;
            public POINTAPI ptMinTrackSize;
            public POINTAPI ptMaxTrackSize;
        };

        /// <summary>
        /// Two 32-bit ints, the layout of a Win32 POINT.
        /// </summary>
        public struct POINTAPI
        {
            public int x;
            public int y;
        }
        #endregion

        /// <summary>
        /// Bits of WINDOWPOS.flags; DragHook tests only NOMOVE. Some names share a value, such as
        /// DRAWFRAME and FRAMECHANGED at 0x0020.
        /// </summary>
        private enum SWP
        {
            DRAWFRAME = 0x0020,
            FRAMECHANGED = 0x0020,
            HIDEWINDOW = 0x0080,
            NOACTIVATE = 0x0010,
            NOCOPYBITS = 0x0100,
            NOMOVE = 0x0002,
            NOOWNERZORDER = 0x0200,
            NOREDRAW = 0x0008,
            NOREPOSITION = 0x0200,
            NOSENDCHANGING = 0x0400,
            NOSIZE = 0x0001,
            NOZORDER = 0x0004,
            SHOWWINDOW = 0x0040,
        }
        /// <summary>
        /// Layout of the structure lParam points to during WINDOWPOSCHANGING; cx and cy are the
        /// requested width and height.
        /// </summary>
        internal struct WINDOWPOS
        {
            public IntPtr hwnd;
            public IntPtr hwndInsertAfter;
            public int x;
            public int y;
            public int cx;
            public int cy;
            public int flags;
        }
        /// <summary>
        /// The only message numbers the two hooks react to.
        /// </summary>
        internal enum WM
        {
            WINDOWPOSCHANGING = 0x46,
            QUERYENDSESSION = 0x0011,
            GETMINMAXINFO = 0x0024,
        }
    }
}
