using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using MouseKeyboardLibrary;
using Newtonsoft.Json.Linq;
using Forms = System.Windows.Forms;

namespace PeltaRio
{
    /// <summary>
    /// Records the user's mouse and keyboard input through global hooks and appends it to the
    /// main window's flow as steps. Each pending action is written when a different one begins.
    /// </summary>
    public partial class record_gui : Window
    {
        [DllImport("user32.dll")]
        private static extern short GetAsyncKeyState(int vKey);

        MainWindow main_gui;
        int global_action_number;
        DateTime time_delay = DateTime.Now;
        DateTime scroll_time_count = DateTime.Now;
        int last_x_pos, last_y_pos, number_of_time_click, x_scroll_count, y_scroll_count;
        int mouse_json_status = 0;
        int scroll_json_status = 0;
        int keyboard_json_status = 0;
        int normal_key_press_status = 0;
        int special_key_press_status = 0;
        string dirction_status = "y-dir";
        string mouse_current_button_click = "Left";
        string normal_key_pressed = "";
        JArray keybard_action = new JArray();
        JArray keyboard_value = new JArray();
        JArray keyboard_count = new JArray();

        MouseHook mouseHook = new MouseHook();
        KeyboardHook keyboardHook = new KeyboardHook();
        int press_x_pos, press_y_pos;
        DateTime last_click_time = DateTime.MinValue;

        //keys recorded as "press"; every other key without ctrl or alt is typed text
        static readonly HashSet<Forms.Keys> press_keys = new HashSet<Forms.Keys>
        {
            Forms.Keys.Enter, Forms.Keys.Tab, Forms.Keys.Back, Forms.Keys.Escape, Forms.Keys.Delete, Forms.Keys.Insert,
            Forms.Keys.Home, Forms.Keys.End, Forms.Keys.PageUp, Forms.Keys.PageDown, Forms.Keys.Left, Forms.Keys.Up,
            Forms.Keys.Right, Forms.Keys.Down, Forms.Keys.PrintScreen, Forms.Keys.Pause, Forms.Keys.Apps
        };
        //keys whose Keys name is shared by two values, so the name is given here
        static readonly Dictionary<Forms.Keys, string> press_key_names = new Dictionary<Forms.Keys, string>
        {
            { Forms.Keys.Enter, "enter" }, { Forms.Keys.PageUp, "pageup" }, { Forms.Keys.PageDown, "pagedown" }, { Forms.Keys.PrintScreen, "printscreen" }
        };

        public record_gui(MainWindow main_gui_temp)
        {
            InitializeComponent();
            main_gui = main_gui_temp;
            // Ids are 1-based, so the first recorded step follows the steps already in the flow.
            global_action_number = main_gui.action_flow_tree.Items.Count + 1;
            this.Left = SystemParameters.PrimaryScreenWidth - this.Width;
            this.Top = SystemParameters.PrimaryScreenHeight - 30 - this.Height;
            mouseHook.MouseDown += mouseHook_MouseDown;
            mouseHook.MouseUp += mouseHook_MouseUp;
            mouseHook.MouseWheel += mouseHook_MouseWheel;
            keyboardHook.KeyDown += keyboardHook_KeyDown;
            keyboardHook.KeyPress += keyboardHook_KeyPress;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            mouseHook.Start();
            keyboardHook.Start();
        }

        //writes the pending actions other than the given kind, and starts timing the new one
        private void write_pending(string kind)
        {
            bool written = false;
            if (kind != "mouse" && mouse_json_status == 1) { mouse_json_create(); written = true; }
            if (kind != "scroll" && scroll_json_status == 1) { mouse_scroll_json(); written = true; }
            if (kind != "keyboard" && keyboard_json_status == 1) { keyboard_json_create(); written = true; }
            if (written)
                time_delay = DateTime.Now;
        }

        private bool on_recorder(int x, int y)
        {
            Point top_left = PointToScreen(new Point(0, 0));
            Point bottom_right = PointToScreen(new Point(ActualWidth, ActualHeight));
            return x >= top_left.X && x <= bottom_right.X && y >= top_left.Y && y <= bottom_right.Y;
        }

        private void mouseHook_MouseDown(object sender, Forms.MouseEventArgs e)
        {
            press_x_pos = e.X;
            press_y_pos = e.Y;
            if (on_recorder(e.X, e.Y))
                return;
            write_pending("mouse");
            // A press of the same button in place within the double-click time adds to the
            // pending click; any other press writes it first.
            bool same_click = mouse_json_status == 1 && number_of_time_click < 3
                && e.Button.ToString() == mouse_current_button_click
                && Math.Abs(e.X - last_x_pos) <= Forms.SystemInformation.DoubleClickSize.Width
                && Math.Abs(e.Y - last_y_pos) <= Forms.SystemInformation.DoubleClickSize.Height
                && (DateTime.Now - last_click_time).TotalMilliseconds <= Forms.SystemInformation.DoubleClickTime;
            if (!same_click && mouse_json_status == 1)
            {
                mouse_json_create();
                time_delay = DateTime.Now;
            }
        }

        private void mouseHook_MouseUp(object sender, Forms.MouseEventArgs e)
        {
            if (on_recorder(press_x_pos, press_y_pos))
                return;
            if (Math.Abs(e.X - press_x_pos) > Forms.SystemInformation.DragSize.Width || Math.Abs(e.Y - press_y_pos) > Forms.SystemInformation.DragSize.Height)
            {
                mouse_json_create();
                mouse_drag_json(press_x_pos, press_y_pos, e.X, e.Y, e.Button.ToString());
            }
            else if (mouse_json_status == 1)
            {
                number_of_time_click++;
            }
            else
            {
                mouse_json_status = 1;
                number_of_time_click = 1;
                last_x_pos = press_x_pos;
                last_y_pos = press_y_pos;
                mouse_current_button_click = e.Button.ToString();
            }
            last_click_time = DateTime.Now;
            time_delay = DateTime.Now;
        }

        private void mouseHook_MouseWheel(object sender, Forms.MouseEventArgs e)
        {
            if (on_recorder(e.X, e.Y))
                return;
            write_pending("scroll");
            // Shift held turns the wheel sideways; read from the keyboard, as this window has no focus.
            string direction = (GetAsyncKeyState((int)Forms.Keys.ShiftKey) & 0x8000) != 0 ? "x-dir" : "y-dir";
            if (scroll_json_status == 1 && (e.X != last_x_pos || e.Y != last_y_pos || direction != dirction_status))
            {
                mouse_scroll_json();
            }
            if (scroll_json_status == 0)
            {
                scroll_json_status = 1;
                x_scroll_count = 0;
                y_scroll_count = 0;
                last_x_pos = e.X;
                last_y_pos = e.Y;
                dirction_status = direction;
            }
            if (direction == "x-dir")
                x_scroll_count += e.Delta / 120;
            else
                y_scroll_count += e.Delta / 120;
            scroll_time_count = DateTime.Now;
        }

        private void keyboardHook_KeyDown(object sender, Forms.KeyEventArgs e)
        {
            if (IsActive || e.KeyCode == Forms.Keys.ControlKey || e.KeyCode == Forms.Keys.LControlKey || e.KeyCode == Forms.Keys.RControlKey
                || e.KeyCode == Forms.Keys.ShiftKey || e.KeyCode == Forms.Keys.LShiftKey || e.KeyCode == Forms.Keys.RShiftKey
                || e.KeyCode == Forms.Keys.Menu || e.KeyCode == Forms.Keys.LMenu || e.KeyCode == Forms.Keys.RMenu
                || e.KeyCode == Forms.Keys.LWin || e.KeyCode == Forms.Keys.RWin || e.KeyCode == Forms.Keys.CapsLock)
                return;
            write_pending("keyboard");
            keyboard_json_status = 1;
            string key_name;
            if (!press_key_names.TryGetValue(e.KeyCode, out key_name))
                key_name = e.KeyCode.ToString().ToLower();
            string action;
            if (e.Control || e.Alt)
            {
                action = "command";
                key_name = (e.Control ? "ctrl+" : "") + (e.Alt ? "alt+" : "") + (e.Shift ? "shift+" : "") + key_name;
            }
            else if (press_keys.Contains(e.KeyCode) || (e.KeyCode >= Forms.Keys.F1 && e.KeyCode <= Forms.Keys.F24))
            {
                action = "press";
            }
            else
            {
                // Typed text comes in through KeyPress.
                return;
            }
            // Pending typed text is closed first, as keyboard_json_create does.
            if (normal_key_press_status == 1)
            {
                keybard_action.Add("type");
                keyboard_value.Add(normal_key_pressed);
                normal_key_pressed = "";
                normal_key_press_status = 0;
            }
            int last = keybard_action.Count - 1;
            if (action == "press" && last >= 0 && (string)keybard_action[last] == "press" && (string)keyboard_value[last] == key_name)
            {
                keyboard_count[keyboard_count.Count - 1] = (int)keyboard_count[keyboard_count.Count - 1] + 1;
            }
            else
            {
                keybard_action.Add(action);
                keyboard_value.Add(key_name);
                if (action == "press")
                    keyboard_count.Add(1);
            }
            special_key_press_status = 1;
            time_delay = DateTime.Now;
        }

        private void keyboardHook_KeyPress(object sender, Forms.KeyPressEventArgs e)
        {
            if (IsActive || char.IsControl(e.KeyChar))
                return;
            normal_key_pressed += e.KeyChar;
            normal_key_press_status = 1;
            keyboard_json_status = 1;
            time_delay = DateTime.Now;
        }

        private void Stop_Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        //stops the hooks, writes what is pending and gives control back to the main window
        private void Window_Closed(object sender, EventArgs e)
        {
            mouseHook.Stop();
            keyboardHook.Stop();
            mouse_json_create();
            mouse_scroll_json();
            keyboard_json_create();
            main_gui.Visibility = Visibility.Visible;
            main_gui.Show();
            main_gui.main_timer.Start();
            main_gui.icon_menue.IsEnabled = true;
        }
    }
}
