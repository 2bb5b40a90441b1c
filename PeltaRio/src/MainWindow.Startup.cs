/*
 * Runs the main window's startup: it builds the user tooltip, reads Robot/extras/settings.json for
 * the server settings, and then either keeps this window or hides it and opens Login. Which
 * happens depends on the stored ip and on the stored user file. A half-second DispatcherTimer then
 * polls Robot/extras/data_temp.json and hands control to a Progress_bar window when an operation
 * value other than "stop" appears. Last, it loads the robot action list, fills the action tree and
 * wires drag-and-drop on it. InitializeComponent must run first, because every later step uses
 * named controls such as User_Manager_Button, icon_menue and action_flow_tree.
 */
using Hardcodet.Wpf.TaskbarNotification;
using Microsoft.Win32;
using MouseKeyboardLibrary;
using MsgBox;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace PeltaRio
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Drives the polling of data_temp.json. The tick handler stops it on entry and restarts it
        /// only while no readable file is found, so once the file has been read the polling ends.
        /// </summary>
        public DispatcherTimer main_timer = new DispatcherTimer();
        /// <summary>
        /// The tick handler does its work only while this equals 1. With any other value each tick
        /// does nothing, and since the handler does not stop the timer, ticks keep firing.
        /// </summary>
        public int maintimercalling = 1;
        

        int Mouse_Click_On_Failure_Flag = 1;
        int CLick_Position_Advance_Click_Flag = 1;
        int Keyboard_On_Failure_Flag = 1;

        int Action_Kayboard_Flag = 1;
        int Action_Mouse_Flag = 1;

        int keyboard_type_select_button_flag = 1;
        int keyboard_keystroke_select_button_flag = 1;

        /// <summary>
        /// These labels are fields so that the login branch below can fill their Content with the
        /// stored name and email after the tooltip has been built.
        /// </summary>
        public Label login_tool_tip_text = new Label();
        public Label login_tool_tip_email = new Label();

        JArray Udate_Json_Array = new JArray();

        JObject Update_Json_Object = new JObject();


        JArray _keyboard_action = new JArray();
        JArray _keyboard_value = new JArray();
        JArray _keyboard_count = new JArray();

        JArray _keyboard_path = new JArray();

        JArray _keyboard_xloc = new JArray();
        JArray _keyboard_yloc = new JArray();

        JArray _Onfailure_action = new JArray();
        JArray _Onfailure_value = new JArray();

        JArray all_buttons = new JArray();
        JArray all_buttons_name = new JArray();

        Dictionary<string, System.Windows.Controls.TextBox> keystroke_count_text_dict = new Dictionary<string, System.Windows.Controls.TextBox>();
        Dictionary<string, Label> keystroke_count_label_dict = new Dictionary<string, Label>();

        Dictionary<string, System.Windows.Controls.TextBox> keystroke_type_text_dict = new Dictionary<string, System.Windows.Controls.TextBox>();
        Dictionary<string, Label> keystroke_type_label_dict = new Dictionary<string, Label>();

        JArray mouse_scroll_actions_list = new JArray();

        JArray On_Failure_Click = new JArray();

        int Mouse_Click_Stack_Menu_Button_Click_Count = 1;
        int Mouse_Click_Stack_Details_Stack_ButtonClick_Button_Click_Count = 1;
        int Mouse_Click_Stack_Details_Stack_ButtonType_Button_Click_Count = 1;
        int Mouse_Move_Stack_Menu_Stack_Count = 1;
        int Mouse_Drag_Stack_Menu_Stack_Count = 1;
        int Mouse_Scroll_Stack_Menu_Stack_Count = 1;
        int Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Count = 1;

        int Windows_Operation_Stack_Menu_Stack_Count = 1;
        int Windows_Operation_Stack_Move_To_Menu_Stack_Count = 1;

        JArray all_buttons_Terminal = new JArray();
        JArray all_Textbox_Name_Terminal = new JArray();


        public MainWindow()
        {
            //Function initialization first

            //Initialting all the function
            InitializeComponent();

            //on closing of the MainWindow
            Closing += MyWindow_Closing;


            #region Login TextBar

            //creating tool tip button templete for the icon
            StackPanel login_tool_tip_temp = new StackPanel();
            Image login_tool_tip_icon = new Image();
            login_tool_tip_icon.Source = new BitmapImage(new Uri(@"Images_Button/user.png", UriKind.Relative));
            login_tool_tip_icon.Width = 10;
            login_tool_tip_icon.Height = 10;
            login_tool_tip_text.FontWeight = FontWeights.Bold;
            login_tool_tip_email.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            login_tool_tip_text.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            login_tool_tip_temp.Children.Add(login_tool_tip_icon);
            login_tool_tip_temp.Children.Add(login_tool_tip_text);
            login_tool_tip_temp.Children.Add(login_tool_tip_email);

            // The tooltip is a StackPanel holding the 10 by 10 icon, the bold name label and the
            // email label, all centred. Changing the label fields later updates this tooltip.
            User_Manager_Button.ToolTip = login_tool_tip_temp;

            //to apear in the task bar
            ShowInTaskbar = true;

            #endregion


            // Any exception here lands in the outer catch and opens Login on its server-ip canvas.
            // That includes a missing or unreadable settings file, bad JSON, or a missing settings
            // or server object, which fails at runtime through the dynamic access.
            try
            {

                //taking the settings json
                var settings_reader = new StreamReader(@"Robot/extras/settings.json");
                var settings_json = settings_reader.ReadToEnd();
                settings_reader.Close();

                // The result is dynamic, so property paths such as settings.server.ip are resolved
                // at runtime against the parsed JSON rather than checked when the code is built.
                dynamic settings_json_array = JsonConvert.DeserializeObject(settings_json);

                server_address = settings_json_array.settings.server.server_address;

                // The ip is tested against an empty string and against the literal text "null".
                // Either value hides this window, disables icon_menue and shows Login with its
                // server-ip canvas visible instead of its login panel.
                if (settings_json_array.settings.server.ip == "" || settings_json_array.settings.server.ip == "null")
                {
                    icon_menue.IsEnabled = false;
                    Visibility = Visibility.Hidden;
                    Login new_window = new Login(this);
                    new_window.server_ip_cavas.Visibility = Visibility.Visible;
                    new_window.Visibility = Visibility.Visible;
                }

                else
                {
                    server_ip = settings_json_array.settings.server.ip;

                    //to check where the login. If logged automatically it will skip this option and opens the main window if the user is still loged in
                    if (File.Exists(@"Robot\extras\nll21bl.dll"))
                    {
                        //if it exists then open 
                        try
                        {
                            var user_inforeader = new StreamReader(@"Robot/extras/nll21bl.dll");
                            // The whole file content goes through CryptorEngine.Base64Decode
                            // before JSON parsing. A read, decode or parse failure falls to the
                            // inner catch, which opens Login on its login panel.
                            var user_json = CryptorEngine.Base64Decode(user_inforeader.ReadToEnd().ToString());
                            user_inforeader.Close();
                            dynamic user_json_array = JsonConvert.DeserializeObject(user_json);

                            // The name, email and parent_id fields and the tooltip labels are set
                            // before the email check, so they take the stored values even when the
                            // login panel is opened next.
                            login_user_email = user_json_array.email;
                            login_user_name = user_json_array.name;

                            login_tool_tip_text.Content = login_user_name;

                            login_user_id = user_json_array.parent_id;

                            login_tool_tip_email.Content = login_user_email;

                            // A record with no email value is treated like a missing file, and
                            // Login opens on its login panel.
                            if (user_json_array.email == null)
                            {
                                icon_menue.IsEnabled = false;
                                Visibility = Visibility.Hidden;
                                Login new_window = new Login(this);
                                new_window.login.Visibility = Visibility.Visible;
                                new_window.Visibility = Visibility.Visible;
                            }

                            else
                            {
                                // The parsed record is written back with gui_status set to the
                                // text "True" and re-encoded with CryptorEngine.Base64Encode.
                                // Every other property is kept as it was read.
                                user_json_array["gui_status"] = "True";
                                File.WriteAllText(@"Robot\extras\nll21bl.dll", CryptorEngine.Base64Encode(user_json_array.ToString()));
                                // attender is compared with the string "true". On a match the
                                // window is hidden, but unlike the login branches icon_menue stays
                                // enabled and no other window is opened here.
                                if (user_json_array.attender == "true")
                                {
                                    attender = true;
                                    Visibility = Visibility.Hidden;
                                }
                            }

                        }
                        //to handle error such as jscon empty or any
                        catch
                        {
                            icon_menue.IsEnabled = false;
                            Visibility = Visibility.Hidden;

                            Login new_window = new Login(this);
                            new_window.login.Visibility = Visibility.Visible;
                            new_window.Visibility = Visibility.Visible;
                        }
                    }
                    else
                    {
                        icon_menue.IsEnabled = false;
                        Visibility = Visibility.Hidden;
                        Login new_window = new Login(this);
                        new_window.login.Visibility = Visibility.Visible;
                        new_window.Visibility = Visibility.Visible;
                    }
                }
            }
            catch
            {
                // A settings window is created only to read the text of its server_address box,
                // and is then closed at once. After that, Login is opened on its server-ip canvas,
                // as in the empty-ip case.
                settings new_window1 = new settings(this);
                server_address = new_window1.server_address.Text;
                new_window1.Close();
                icon_menue.IsEnabled = false;
                Visibility = Visibility.Hidden;
                Login new_window = new Login(this);
                new_window.server_ip_cavas.Visibility = Visibility.Visible;
                new_window.Visibility = Visibility.Visible;
            }


            //To check for the termianate button
            #region defing a user action listener to know for the button
            main_timer.Start();
            main_timer.Interval = TimeSpan.FromSeconds(.5);
            // The handler runs on the UI thread, so it can change Visibility and create windows
            // directly.
            main_timer.Tick += (sender, e) =>
            {
                if (maintimercalling == 1)
                {
                    // The timer is stopped before the file is read and any window is opened. Each
                    // branch that wants another attempt restarts it itself.
                    main_timer.Stop();

                    // The timer is restarted only when no data_temp.json is found, server_ip is
                    // null or the file cannot be read yet. Once the file is read, polling ends,
                    // whatever its operation value.
                    if (File.Exists(@"Robot\extras\data_temp.json") && server_ip != null)
                    {
                        //if it exists then open 
                        dynamic user_json_array = null;
                        try
                        {
                            // ReadAllText reads the whole file in one call. Any read or parse
                            // exception is swallowed, which leaves user_json_array null so the
                            // branch below retries.
                            user_json_array = JsonConvert.DeserializeObject(File.ReadAllText(@"Robot/extras/data_temp.json"));
                        }
                        catch { }

                        // A data_temp.json that is empty, malformed or still being written is read
                        // again at the next tick. Any operation value other than "stop", including
                        // a missing one, hides this window and opens the progress window. A "stop"
                        // value leaves the window as it is, but polling still ends.
                        if (user_json_array == null)
                        {
                            main_timer.Start();
                        }
                        else if (user_json_array.operation != "stop")
                        {
                            icon_menue.IsEnabled = false;
                            Visibility = Visibility.Hidden;
                            // The progress window is given this window, and this window is hidden
                            // with icon_menue disabled, the same pattern as the Login hand-offs
                            // above.
                            Progress_bar new_window = new Progress_bar(this);
                            new_window.Visibility = Visibility.Visible;
                        }
                    }

                    else
                    {
                        main_timer.Start();
                    }
                }
            };
            #endregion

            // get_acurate_action is called before action_list is read into _list, and FillTree
            // runs only after _list has been assigned.
            robot_action_list.get_acurate_action();
            _list = robot_action_list.action_list();
            FillTree();
            // The Drop and DragEnter handlers are attached only after FillTree, as the last steps
            // of the constructor.
            action_flow_tree.Drop += action_flow_tree_Drop;
            action_flow_tree.DragEnter += action_flow_tree_DragEnter;

        }

    }
}
