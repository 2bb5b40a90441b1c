/*
 * Shows a maximized window that displays the mouse position reported by a MouseHook as it changes,
 * and hands that position back to the main window. Every move event stores X and Y in last_x_pos
 * and last_y_pos and refreshes the label. A right click or a double click detaches the handler,
 * stops the hook and copies the last stored pair to the clipboard as "x,y". Both exits then
 * restart main_gui.main_timer, show main_gui, close this window and re-enable main_gui.icon_menue,
 * and the double-click path first fades out a confirmation.
 */
using Hardcodet.Wpf.TaskbarNotification;
using Ikc5.TypeLibrary;
using Microsoft.CSharp.RuntimeBinder;
using MouseKeyboardLibrary;
using MsgBox;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;

namespace PeltaRio
{
    public partial class Mouse_Coordinates : System.Windows.Window
    {
        /// <summary>
        /// Owner window that is shown again, with its timer restarted, when this picker closes.
        /// </summary>
        private MainWindow main_gui;
        /// <summary>
        /// Last position seen by the hook; this pair is what gets copied, not the position carried
        /// by the click event.
        /// </summary>
        private int last_x_pos;
        private int last_y_pos;
        private MouseHook mouseHook = new MouseHook();

        public Mouse_Coordinates(MainWindow main_gui_temp)
        {
            InitializeComponent();
            this.WindowState = System.Windows.WindowState.Maximized;
            this.main_gui = main_gui_temp;
            int width = Screen.PrimaryScreen.Bounds.Width;
            int height = Screen.PrimaryScreen.Bounds.Height;
            Screen screen = this.findScreen(@"\\.\DISPLAY2");
            this.Width = width;
            this.Height = height;
            this.WindowState = System.Windows.WindowState.Maximized;
            // Both exit handlers undo these two steps, detaching the handler and stopping the
            // hook, before they close the window.
            this.mouseHook.MouseMove += this.mouseHook_MouseMove;
            this.mouseHook.Start();
        }

        private void mouseHook_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.last_x_pos = e.X;
            this.last_y_pos = e.Y;
            this.Coordinate_label.Content = "X : " + e.X.ToString() + " , Y : " + e.Y.ToString() + "   Double Click to Copy Coordinates to CLipboard. Right Click to Exit";
            
        }

        /// <summary>
        /// Matches on device name and falls back to the first entry of Screen.AllScreens when no
        /// screen has that name.
        /// </summary>
        private Screen findScreen(string screenName)
        {
            Screen screen = (from s in Screen.AllScreens
                             where s.DeviceName == screenName
                             select s).FirstOrDefault();
            if (screen == null)
            {
                screen = Screen.AllScreens[0];
            }
            return screen;
        }

        /// <summary>
        /// This exit path also copies to the clipboard, so a right click hands over the last
        /// coordinates too, e.g. "640,480".
        /// </summary>
        private void Window_MouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.mouseHook.MouseMove -= this.mouseHook_MouseMove;
            this.mouseHook.Stop();
            System.Windows.Forms.Clipboard.SetText(this.last_x_pos.ToString() + "," + this.last_y_pos.ToString());
            this.main_gui.main_timer.Start();
            this.main_gui.Show();
            this.Close();
            this.main_gui.icon_menue.IsEnabled = true;
        }

        /// <summary>
        /// After copying, makes the background transparent and hides the label so only Copied_info
        /// stays visible, then fades it out before returning to the main window.
        /// </summary>
        private async void Window_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.mouseHook.MouseMove -= this.mouseHook_MouseMove;
            this.mouseHook.Stop();
            System.Windows.Forms.Clipboard.SetText(this.last_x_pos.ToString() + "," + this.last_y_pos.ToString());
            this.Copied_info.Visibility = System.Windows.Visibility.Visible;
            this.Background = System.Windows.Media.Brushes.Transparent;
            this.Coordinate_label.Visibility = System.Windows.Visibility.Hidden;
            await Task.Delay(15);
            // The first pass waits an extra second at full opacity; each pass then waits 15 ms and
            // lowers the opacity by 0.04, for about 25 steps.
            for (double i = 1.0; i > 0.0; i -= 0.04)
            {
                if (i == 1.0)
                {
                    await Task.Delay(1000);
                }
                await Task.Delay(15);
                this.Copied_info.Opacity = i;
            }
            this.main_gui.main_timer.Start();
            this.main_gui.Show();
            this.Close();
            this.main_gui.icon_menue.IsEnabled = true;
        }


    }
}
