using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;

namespace PeltaRio.Controls.Utilities
{
    public static class MouseUtilities
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct Win32Point
        {
            public int X;
            public int Y;
        }

        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(ref Win32Point pt);

        /// <summary>
        /// Pointer position relative to the visual. Read from the system cursor, since
        /// Mouse.GetPosition does not update while DoDragDrop runs.
        /// </summary>
        public static Point GetMousePosition(Visual relativeTo)
        {
            Win32Point mouse = new Win32Point();
            GetCursorPos(ref mouse);
            return relativeTo.PointFromScreen(new Point(mouse.X, mouse.Y));
        }
    }
}
