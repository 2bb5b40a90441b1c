/*
 * Shows the property panel for a selected automation step and builds or removes the on-failure
 * rows in the main window. action_detail_show first runs Last_Process_Json_Update and stores the
 * new step in Last_Process. It then collapses every panel, reveals the one matching action_name,
 * and passes action_type to a per-type properties-bar filler. Each on-failure row built by
 * Create_Dynamic_On_Failure_StackPanel records its minus-button name in On_Failure_Click, in
 * creation order, and the removal handler uses that list to find the row's position in its
 * container. Menu-item handlers only rewrite the Header of the parent menu item, so the Header
 * text and the value TextBox hold each row's state.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;

namespace PeltaRio
{
    public partial class MainWindow : Window
    {
        //========================================================================================================================
        //_-_-_-_-_-_-_-_-_-_-Mouse_Click_and_On_Failure_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_
        //========================================================================================================================

        public void action_detail_show(Process current_action)
        {
            // This runs while Last_Process still refers to the previously shown step, so it acts
            // on that step; moving it below the next line would make it act on the newly selected
            // one instead.
            Last_Process_Json_Update();

            // Last_Process is replaced even when no branch below matches action_name, so an
            // unknown step becomes current while the old panels stay on screen.
            Last_Process = current_action;

            // Each branch first calls action_details_collapse_all before making Properties_Console
            // and its own sub-panel visible, so only one sub-panel shows at a time.
            if (current_action.action_name == "mouse_event")
            {
                action_details_collapse_all();

                Properties_Console.Visibility = Visibility.Visible;

                Properties_Console_Mouse.Visibility = Visibility.Visible;

                // An action_type that matches no case leaves the panel visible with the old
                // CLick_Position caption and no properties bar filled in; the other switches below
                // behave the same way.
                switch (current_action.action_type.ToString())
                {
                    case "click":
                        CLick_Position.Content = " Click";
                        Mouse_Click_Properties_Bar(current_action);
                        break;

                    case "move":
                        CLick_Position.Content = " Move";
                        Mouse_Move_Properties_Bar(current_action);
                        break;

                    case "drag":
                        CLick_Position.Content = " Drag";
                        Mouse_Drag_Properties_Bar(current_action);
                        break;

                    case "scroll":
                        CLick_Position.Content = " Scroll";
                        Mouse_Scroll_Properties_Bar(current_action);
                        break;
                }
            }
            else if (current_action.action_name == "keyboard")
            {
                // The four lookup dictionaries are recreated for each keyboard step, so text boxes
                // and labels of the previous step are no longer reachable through them when the
                // new bar is filled.
                keystroke_count_text_dict = new Dictionary<string, TextBox>();
                keystroke_count_label_dict = new Dictionary<string, Label>();
                keystroke_type_text_dict = new Dictionary<string, TextBox>();
                keystroke_type_label_dict = new Dictionary<string, Label>();

                // RemoveRange(1, Count - 1) keeps child 0 and drops every row added after it; with
                // 4 children it removes 3. The panel must hold at least one child, because a count
                // of -1 would throw.
                Keyboard_Keystroke_Stackpanel.Children.RemoveRange(1, Keyboard_Keystroke_Stackpanel.Children.Count - 1);
                Keyboard_Type_On_Image_Stackpanel.Children.RemoveRange(1, Keyboard_Type_On_Image_Stackpanel.Children.Count - 1);
                // Both button arrays start empty for each keyboard step, so names gathered while
                // filling this step's bar do not mix with earlier ones.
                all_buttons_name = new JArray();
                all_buttons = new JArray();
                action_details_collapse_all();
                Properties_Console.Visibility = Visibility.Visible;
                Properties_Console_Keyboard.Visibility = Visibility.Visible;
                // The status is set to 1 before either properties bar runs, so code reading
                // keyboard_json_status during the fill sees 1.
                keyboard_json_status = 1;
                switch (current_action.action_type.ToString())
                {
                    case "type_on_image":
                        Keyboard_Type_Button.Content = " Type On Image";
                        Type_On_Image_Properties_Bar(current_action);
                        break;

                    case "keystroke":
                        Keyboard_Type_Button.Content = " Keystroke";
                        Keystroke_Properties_Bar(current_action);
                        break;
                }
            }
            else if (current_action.action_name == "application")
            {
                action_details_collapse_all();

                Properties_Console.Visibility = Visibility.Visible;

                Properties_Console_Application.Visibility = Visibility.Visible;

                switch (current_action.action_type.ToString())
                {
                    case "launch_app":
                        Application_Button.Content = " Launch Application";
                        Launch_Application_Properties_Bar(current_action);
                        break;

                    case "window_operations":
                        Application_Button.Content = " Windows Operation";
                        Window_Operations_Properties_Bar(current_action);
                        break;

                    case "get_window_name":
                        Application_Button.Content = " Get Window Name";
                        Get_Window_Name_Properties_Bar(current_action);
                        break;
                }
            }
            else if (current_action.action_name == "terminal")
            {
                // Same pattern as the keyboard branch: child 0 of Execute_Command_Stack stays,
                // earlier command rows go, and all_buttons_Terminal is reset before the bar is
                // filled.
                Execute_Command_Stack.Children.RemoveRange(1, Execute_Command_Stack.Children.Count - 1);
                all_buttons_Terminal = new JArray();
                action_details_collapse_all();
                Properties_Console.Visibility = Visibility.Visible;

                Properties_Console_Terminal.Visibility = Visibility.Visible;

                switch (current_action.action_type.ToString())
                {
                    case "open_terminal":
                        Terminal_Button.Content = " Open Terminal";
                        Open_Terminal_Properties_Bar(current_action);
                        break;

                    case "execute_command":
                        Terminal_Button.Content = " Execute Command";
                        Execute_Command_Properties_Bar(current_action);
                        break;
                }
            }
            else if (current_action.action_name == "datetime")
            {
                action_details_collapse_all();

                Properties_Console.Visibility = Visibility.Visible;

                // Date-time steps have no type switch; whatever action_type holds, the same
                // caption and DateTime_Properties_Bar are used.
                Properties_Console_DateTime.Visibility = Visibility.Visible;
                DateTime_Button.Content = " Date Time";
                DateTime_Properties_Bar(current_action);
            }
            else if (current_action.action_name == "wait")
            {
                action_details_collapse_all();

                Properties_Console.Visibility = Visibility.Visible;

                Properties_Console_Wait.Visibility = Visibility.Visible;

                switch (current_action.action_type.ToString())
                {
                    case "wait":
                        Wait_Button.Content = " Wait";
                        Wait_Properties_Bar(current_action);
                        break;

                    case "wait_for_image":
                        Wait_Button.Content = " Wait For Image";
                        Wait_For_Image_Properties_Bar(current_action);
                        break;
                }
            }
        }

        //========================================================================================================================
        //_-_-_-_-_-_-_-_-_-_-_-_On_failure_Action_Creation_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_
        //========================================================================================================================

        private void On_Failure_Add_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();

            // The counter is raised before the row is built, so the first click after a value of 2
            // produces names tb3, button3 and menu3. Removing a row does not lower it in this
            // file, so name suffixes stay distinct.
            Dynamic_On_Failure++;

            // The clicked add button must sit inside a StackPanel whose parent is also a
            // StackPanel; that grandparent receives the new row. Any other layout makes the cast
            // throw InvalidCastException.
            StackPanel Temp_Failure_Stack = (StackPanel)((StackPanel)((Button)sender).Parent).Parent;

            Create_Dynamic_On_Failure_StackPanel(Dynamic_On_Failure, Temp_Failure_Stack);
        }

        /// <summary>
        /// Builds one row of a minus button, an "Actions" label, a one-item menu offering five
        /// failure types, a "Value" label and a value box. When _perform is given, the menu header
        /// and value are prefilled from its "type" and "params.value".
        /// </summary>
        private void Create_Dynamic_On_Failure_StackPanel(int Button_Click, StackPanel StackPanel_On_Failure, JObject _perform = null)
        {
            StackPanel On_Failure_StackPanel = new StackPanel();


            BrushConverter bc = new BrushConverter();

            Label label_On_Failure_ClickAction = new Label()
            {
                Content = "Actions",
                Margin = new Thickness(0, 0, 0, 0),
            };

            // The value defaults to "0". A NaN Height lets the box grow with wrapped text instead
            // of using a fixed height.
            TextBox TextBox_On_Failure_ClickAction = new TextBox()
            {
                Name = "tb" + Button_Click.ToString(),
                Margin = new Thickness(0, 0, 0, 0),
                Background = Brushes.Transparent,
                Height = Double.NaN,
                TextWrapping = TextWrapping.Wrap,
                Text = "0"
            };

            Label label_On_Failure_ClickValue = new Label()
            {
                Content = "Value",
                Margin = new Thickness(0, 5, 0, 0),
            };

            // This button's Name ("button" plus the counter) is the key added to On_Failure_Click
            // and matched by Dynamic_On_Failue_Mouse_Click_Button_Minus_Click to remove the row.
            Button Button_On_Failure_Click_Window_Minus = new Button()
            {
                Name = "button" + Button_Click.ToString(),
                Margin = new Thickness(0, 10, 0, 0),
                Height = 20,
                Width = 20,
                BorderThickness = new Thickness(0, 0, 0, 0),
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Top,
                Style = Resources["Add_ButtonStyle"] as Style,
                Background = Brushes.Transparent,
                Content = new Image()
                {
                    Source = new BitmapImage(new Uri(@"pack://application:,,,/Images_Button/minus.png", UriKind.Absolute)),
                    Width = 19,
                    Height = 19,
                    VerticalAlignment = VerticalAlignment.Center,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Stretch = Stretch.Uniform
                }
            };
            DropShadowBitmapEffect DropShadowBitmapEffect_Combobox = new DropShadowBitmapEffect();
            DropShadowBitmapEffect_Combobox.Opacity = 0.2;

            Menu menu_On_Failure_ClickAction = new Menu()
            {
                Margin = new Thickness(0, 5, 0, 0),
                Height = 20,
                Width = 220,
                HorizontalAlignment = HorizontalAlignment.Left,
                Background = (Brush)bc.ConvertFrom("#FF316dc8"),
                Foreground = Brushes.White,
                BitmapEffect = DropShadowBitmapEffect_Combobox

            };
            // The chosen failure type lives in this item's Header, which starts as "Select" and is
            // overwritten by prefill or by the five item handlers.
            MenuItem Menu_MenuItem_On_Failure_ClickAction = new MenuItem()
            {
                Name = "menu" + Button_Click.ToString(),
                Header = "Select",
                Margin = new Thickness(0, 0, 0, 0),
                Width = 220,
                HorizontalAlignment = HorizontalAlignment.Left,
                Background = Brushes.Transparent,
                VerticalAlignment = VerticalAlignment.Center,
                BorderThickness = new Thickness(0, 0, 0, 0),

            };
            MenuItem Menu_OnFailure_NextAction = new MenuItem()
            {
                Margin = new Thickness(0, 0, 0, 0),
                Header = "Next Action",
                Width = 200,
                HorizontalContentAlignment = HorizontalAlignment.Left,
                Background = Brushes.Transparent,
                BorderThickness = new Thickness(0, 0, 0, 0),
                Foreground = Brushes.Black
            };
            MenuItem Menu_OnFailure_Retry = new MenuItem()
            {
                Margin = new Thickness(0, 0, 0, 0),
                Header = "Retry",
                Width = 200,
                HorizontalContentAlignment = HorizontalAlignment.Left,
                Background = Brushes.Transparent,
                BorderThickness = new Thickness(0, 0, 0, 0),
                Foreground = Brushes.Black
            };
            MenuItem Menu_OnFailure_SearchonWindows = new MenuItem()
            {
                Margin = new Thickness(0, 0, 0, 0),
                Header = "Search on Windows",
                Width = 200,
                HorizontalContentAlignment = HorizontalAlignment.Left,
                Background = Brushes.Transparent,
                BorderThickness = new Thickness(0, 0, 0, 0),
                Foreground = Brushes.Black
            };
            MenuItem Menu_OnFailure_WaitTime = new MenuItem()
            {
                Margin = new Thickness(0, 0, 0, 0),
                Header = "Wait Time",
                Width = 200,
                HorizontalContentAlignment = HorizontalAlignment.Left,
                Background = Brushes.Transparent,
                BorderThickness = new Thickness(0, 0, 0, 0),
                Foreground = Brushes.Black
            };
            MenuItem Menu_OnFailure_MessageBox = new MenuItem()
            {
                Margin = new Thickness(0, 0, 0, 0),
                Header = "Message Box",
                Width = 200,
                HorizontalContentAlignment = HorizontalAlignment.Left,
                Background = Brushes.Transparent,
                BorderThickness = new Thickness(0, 0, 0, 0),
                Foreground = Brushes.Black
            };

            // Names are appended in creation order, and each row is appended to its container at
            // the end of this method. List index k therefore pairs with container child k + 1,
            // because child 0 is something other than a row.
            On_Failure_Click.Add("button" + Button_Click.ToString());

            if (_perform != null)
            {
                // Any missing key or wrongly typed value throws and is swallowed, leaving whatever
                // was set so far. For example, {"type":"retry"} without "params" gives header
                // "Retry" and value "0", and an unknown type keeps header "Select".
                try
                {
                    // For example, {"type":"wait_time","params":{"value":"5"}} gives header "Wait
                    // Time" and value "5".
                    if (_perform["type"].ToString() == "next_action")
                    {
                        Menu_MenuItem_On_Failure_ClickAction.Header = "Next Action";
                    }
                    else if (_perform["type"].ToString() == "wait_time")
                    {
                        Menu_MenuItem_On_Failure_ClickAction.Header = "Wait Time";
                    }
                    else if (_perform["type"].ToString() == "retry")
                    {
                        Menu_MenuItem_On_Failure_ClickAction.Header = "Retry";
                    }
                    else if (_perform["type"].ToString() == "search_on_windows")
                    {
                        Menu_MenuItem_On_Failure_ClickAction.Header = "Search on Windows";
                    }
                    else if (_perform["type"].ToString() == "message_box")
                    {
                        Menu_MenuItem_On_Failure_ClickAction.Header = "Message Box";
                    }

                    JObject temp_para = new JObject();
                    // The cast throws if "params" is not a JSON object, which the catch above
                    // turns into a partly prefilled row.
                    temp_para = (JObject)_perform["params"];
                    TextBox_On_Failure_ClickAction.Text = temp_para["value"].ToString();

                    if (temp_para.ContainsKey("perform"))
                    {
                        _perform = (JObject)temp_para["perform"];
                    }
                }
                catch (Exception)
                {

                }
            }


            // The order of these Add calls is the order the five choices appear in the drop-down.
            Menu_MenuItem_On_Failure_ClickAction.Items.Add(Menu_OnFailure_NextAction);
            Menu_MenuItem_On_Failure_ClickAction.Items.Add(Menu_OnFailure_Retry);
            Menu_MenuItem_On_Failure_ClickAction.Items.Add(Menu_OnFailure_SearchonWindows);
            Menu_MenuItem_On_Failure_ClickAction.Items.Add(Menu_OnFailure_WaitTime);
            Menu_MenuItem_On_Failure_ClickAction.Items.Add(Menu_OnFailure_MessageBox);

            menu_On_Failure_ClickAction.Items.Add(Menu_MenuItem_On_Failure_ClickAction);

            // The minus handler finds its row by the sender's Name, so it relies on the Name set
            // above and on the entry added to On_Failure_Click.
            Button_On_Failure_Click_Window_Minus.Click += new RoutedEventHandler(Dynamic_On_Failue_Mouse_Click_Button_Minus_Click);

            // Each choice is wired to its own handler, which writes its label into this row's
            // header item through MenuItem.Parent.
            Menu_OnFailure_NextAction.Click += new RoutedEventHandler(Dynamic_MenuItem_Type_NextAction_Click);
            Menu_OnFailure_Retry.Click += new RoutedEventHandler(Dynamic_MenuItem_Type_Retry_Click);
            Menu_OnFailure_SearchonWindows.Click += new RoutedEventHandler(Dynamic_MenuItem_Type_SearchonWindows_Click);
            Menu_OnFailure_WaitTime.Click += new RoutedEventHandler(Dynamic_MenuItem_Type_WaitTime_Click);
            Menu_OnFailure_MessageBox.Click += new RoutedEventHandler(Dynamic_MenuItem_Type_MessageBox_Click);

            // The minus button must stay a direct child of On_Failure_StackPanel, because the
            // removal handler climbs Parent twice from the button to reach the container.
            On_Failure_StackPanel.Children.Add(Button_On_Failure_Click_Window_Minus);
            On_Failure_StackPanel.Children.Add(label_On_Failure_ClickAction);
            On_Failure_StackPanel.Children.Add(menu_On_Failure_ClickAction);
            On_Failure_StackPanel.Children.Add(label_On_Failure_ClickValue);
            On_Failure_StackPanel.Children.Add(TextBox_On_Failure_ClickAction);

            // Appending at the end keeps container order matched to the order of names in
            // On_Failure_Click.
            StackPanel_On_Failure.Children.Add(On_Failure_StackPanel);
        }

        /// <summary>
        /// Removes the row whose minus button was clicked, along with that button's name in
        /// On_Failure_Click.
        /// </summary>
        private void Dynamic_On_Failue_Mouse_Click_Button_Minus_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();

            Button Temp_Button = (Button)sender;

            int intex_count = 0;

            // Button.Parent is the row StackPanel, and its Parent is the container that holds all
            // rows.
            StackPanel Temp_StackPanel = (StackPanel)((StackPanel)Temp_Button.Parent).Parent;

            // This is a linear scan in list order; the first entry equal to the button's Name
            // decides which row goes.
            foreach (JToken item in On_Failure_Click)
            {
                string temp = (string)item;

                intex_count++;

                if (temp == Temp_Button.Name.ToString())
                {
                    // intex_count is the 1-based list position, which equals the row's child index
                    // because of the offset set up at creation. For list [button1, button2],
                    // clicking button2 gives 2, so child 2 is removed and then list index 1.
                    Temp_StackPanel.Children.RemoveAt(intex_count);

                    On_Failure_Click.RemoveAt(intex_count - 1);
                    // Returning right after the removals prevents the foreach from continuing over
                    // a list that has just changed. If no name matches, nothing is removed.
                    return;
                }
            }
        }

        /// <summary>
        /// The clicked item's Parent is the row's header MenuItem ("menu" plus the counter), whose
        /// Header records the choice. The value box is left unchanged.
        /// </summary>
        private void Dynamic_MenuItem_Type_NextAction_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();

            // The cast assumes the sender is one of the five choice items added in
            // Create_Dynamic_On_Failure_StackPanel, whose Parent is a MenuItem.
            MenuItem Temp_MenuItem = (MenuItem)sender;

            MenuItem _parent = (MenuItem)Temp_MenuItem.Parent;

            _parent.Header = "Next Action";
        }

        private void Dynamic_MenuItem_Type_Retry_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();

            MenuItem Temp_MenuItem = (MenuItem)sender;

            MenuItem _parent = (MenuItem)Temp_MenuItem.Parent;

            _parent.Header = "Retry";
        }

        private void Dynamic_MenuItem_Type_SearchonWindows_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();

            MenuItem Temp_MenuItem = (MenuItem)sender;

            MenuItem _parent = (MenuItem)Temp_MenuItem.Parent;

            // This label is the one stored in the Header for this row; the prefill path writes its
            // own text for "search_on_windows".
            _parent.Header = "Search On Windows";
        }

        private void Dynamic_MenuItem_Type_WaitTime_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();

            MenuItem Temp_MenuItem = (MenuItem)sender;

            MenuItem _parent = (MenuItem)Temp_MenuItem.Parent;

            _parent.Header = "Wait Time";
        }

        private void Dynamic_MenuItem_Type_MessageBox_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();

            MenuItem Temp_MenuItem = (MenuItem)sender;

            MenuItem _parent = (MenuItem)Temp_MenuItem.Parent;

            _parent.Header = "Message Box";
        }

        //========================================================================================================================
        //_-_-_-_-_-_-_-_-_-_-_-_On_failure_Action_Menu_Event_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_
        //========================================================================================================================

        private void On_Failure_Menu_Select_Click(object sender, RoutedEventArgs e)
        {
            // Choosing the top "Select" item does not change any header; it only collapses open
            // menus.
            Menu_visibility_collapse();
        }

        /// <summary>
        /// Handles the fixed on-failure menus of the property panels, as opposed to the dynamic
        /// rows above.
        /// </summary>
        private void On_Failure_Menu_NextAction_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();

            MenuItem Next_Action = (MenuItem)sender;

            MenuItem _parent = (MenuItem)Next_Action.Parent;

            _parent.Header = "Next Action";

            // Choosing "Next Action" resets all six panels' on-failure value boxes to "0", not
            // only the box of the panel currently shown.
            Wait_On_Failure_Value.Text = "0";
            Terminal_On_Failure_Value.Text = "0";
            Application_On_Failure_Value.Text = "0";
            DateTime_On_Failure_Value.Text = "0";
            Keyboard_On_Failure_Value.Text = "0";
            Mouse_Click_On_Failure_Value_Text.Text = "0";
        }

        /// <summary>
        /// Unlike Next Action, the other fixed-menu handlers change only the header and keep
        /// whatever value is already typed.
        /// </summary>
        private void On_Failure_Menu_WaitTime_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();

            MenuItem Next_Action = (MenuItem)sender;

            MenuItem _parent = (MenuItem)Next_Action.Parent;

            _parent.Header = "Wait Time";
        }

        private void On_Failure_Menu_Retry_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();

            MenuItem Next_Action = (MenuItem)sender;

            MenuItem _parent = (MenuItem)Next_Action.Parent;

            _parent.Header = "Retry";
        }

        private void On_Failure_Menu_SearchonWindows_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();

            MenuItem Next_Action = (MenuItem)sender;

            MenuItem _parent = (MenuItem)Next_Action.Parent;

            _parent.Header = "Search On Windows";
        }

        private void On_Failure_Menu_MessageBox_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();

            MenuItem Next_Action = (MenuItem)sender;

            MenuItem _parent = (MenuItem)Next_Action.Parent;

            _parent.Header = "Message Box";
        }

        //========================================================================================================================
        //_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-Keyboard_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_
        //========================================================================================================================

        public void Keyboard_Collapse_All()
        {
            // Hides both keyboard sub-sections and the keystroke command and count controls, so a
            // caller can then show only the section that matches the step's type.
            Keyboard_Type_On_Image_Border.Visibility = Visibility.Collapsed;
            Keyboard_Keystroke_Border.Visibility = Visibility.Collapsed;
            Keyboard_Type_On_Image_Stackpanel.Visibility = Visibility.Collapsed;
            Keyboard_Keystroke_Stackpanel.Visibility = Visibility.Collapsed;
            Keyboard_Keystroke_command_Lable.Visibility = Visibility.Collapsed;
            Keyboard_Keystroke_command.Visibility = Visibility.Collapsed;
            Keyboard_Keystroke_press_count_Lable.Visibility = Visibility.Collapsed;
            Keyboard_Keystroke_press_count.Visibility = Visibility.Collapsed;
        }
    }
}
