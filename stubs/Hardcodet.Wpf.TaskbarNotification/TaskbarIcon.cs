// Stand-in for the Hardcodet.Wpf.TaskbarNotification library (not served by any registry):
// a tray icon that hands on to System.Windows.Forms.NotifyIcon. Only the members PeltaRio calls.
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using Forms = System.Windows.Forms;

namespace Hardcodet.Wpf.TaskbarNotification
{
    public enum BalloonIcon
    {
        None,
        Info,
        Warning,
        Error
    }

    /// <summary>
    /// Shows an icon in the notification area; a right click opens the element's ContextMenu.
    /// </summary>
    public class TaskbarIcon : FrameworkElement, IDisposable
    {
        private readonly Forms.NotifyIcon notify_icon = new Forms.NotifyIcon();

        public TaskbarIcon()
        {
            notify_icon.Icon = System.Drawing.SystemIcons.Application;
            notify_icon.Visible = true;
            notify_icon.MouseUp += (sender, e) =>
            {
                if (e.Button == Forms.MouseButtons.Right && ContextMenu != null)
                {
                    ContextMenu.Placement = PlacementMode.MousePoint;
                    ContextMenu.IsOpen = true;
                }
            };
        }

        public void ShowBalloonTip(string title, string message, BalloonIcon symbol)
        {
            notify_icon.ShowBalloonTip(5000, title, message, (Forms.ToolTipIcon)symbol);
        }

        public void Dispose()
        {
            notify_icon.Visible = false;
            notify_icon.Dispose();
        }
    }
}
