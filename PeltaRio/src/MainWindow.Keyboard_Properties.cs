/*
 * Drives the keyboard section of the action property editor in the main window.
 * Keyboard_On_Failure_func follows an action's nested on-failure JSON chain: the first step fills
 * the fixed menu header and value box, and each deeper step gets its own dynamic panel. The "type
 * on image" handlers build repeatable blocks, each with a removable minus button, a single/double
 * click menu, and boxes for path, text and X/Y, optionally prefilled from a JObject. Every block's
 * button name is kept in all_buttons in the same order as the blocks, and removal depends on that
 * order. The keystroke handlers switch which command and press-count fields are shown.
 */
using Hardcodet.Wpf.TaskbarNotification;
using MouseKeyboardLibrary;
using PeltaRio;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

namespace PeltaRio
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {

        /*------------------------------------------------------On Failure Menu------------------------------------------------------*/

        void Keyboard_On_Failure_func(Process current_action)
        {
            // Reset the fixed on-failure controls first, so an action without failure data does
            // not keep the values shown for the previous action.
            Keyboard_On_Failure_Menu_Select.Header = "Select";
            Keyboard_On_Failure_Value.Text = "";
            // Dynamic_On_Failure counts the extra failure steps created below; starting at 0 means
            // the first dynamic panel is numbered 1.
            Dynamic_On_Failure = 0;

            /*Start Reading Nested Json*/
            if (current_action.action_failure != null)
            {
                int flag_while_on_failure = 0;

                // This cast and lookup sit outside the try blocks, so a missing "error_handle"
                // path raises its error from here instead of just ending the loop.
                JObject on_failure_data = (JObject)current_action.action_failure["error_handle"][0]["do"]["perform"];
                // Iteration 0 fills the fixed header and value box, and each later iteration adds
                // one dynamic panel for a deeper "perform". The loop only ends through a caught
                // exception. Example: retry → wait_time → no further perform gives header "Retry",
                // then panel 1 for wait_time, then a null step that throws and breaks, leaving
                // Dynamic_On_Failure at 1.
                while (true)
                {
                    if (flag_while_on_failure == 0)
                    {
                        try
                        {
                            // The result is discarded; the call only throws when on_failure_data
                            // is null, which is how the end of the chain is detected.
                            on_failure_data.ContainsKey("params");

                            // An unknown type leaves the header at "Select", but the value and any
                            // nested perform are still read.
                            if (on_failure_data["type"].ToString() == "next_action")
                            {
                                Keyboard_On_Failure_Menu_Select.Header = "Next Action";
                            }
                            else if (on_failure_data["type"].ToString() == "wait_time")
                            {
                                Keyboard_On_Failure_Menu_Select.Header = "Wait Time";
                            }
                            else if (on_failure_data["type"].ToString() == "retry")
                            {
                                Keyboard_On_Failure_Menu_Select.Header = "Retry";
                            }
                            else if (on_failure_data["type"].ToString() == "search_on_windows")
                            {
                                Keyboard_On_Failure_Menu_Select.Header = "Search on Windows";
                            }
                            else if (on_failure_data["type"].ToString() == "message_box")
                            {
                                Keyboard_On_Failure_Menu_Select.Header = "Message Box";
                                
                            }

                            // "params" must contain "value"; if it is missing, ToString on the
                            // null token throws and the loop breaks with the header already set
                            // and no deeper steps loaded.
                            var second_on_failure_data = (JObject)on_failure_data["params"];
                            Keyboard_On_Failure_Value.Text = second_on_failure_data["value"].ToString();

                            // Cleared before checking for a nested "perform", so a step without
                            // one makes the next iteration throw and stop.
                            on_failure_data = null;
                            if (second_on_failure_data.ContainsKey("perform"))
                            {
                                on_failure_data = (JObject)second_on_failure_data["perform"];
                            }

                        }
                        catch (Exception)
                        {
                            break;
                        }
                    }
                    else if (flag_while_on_failure > 0)
                    {
                        try
                        {
                            on_failure_data.ContainsKey("params");
                            var third_on_failure_data = (JObject)on_failure_data["params"];
                            // Incremented before the call, so panels are numbered 1, 2, 3 in chain
                            // order; the whole step (type and params) is passed, not only its
                            // params.
                            Dynamic_On_Failure++;
                            Create_Dynamic_On_Failure_StackPanel(Dynamic_On_Failure, Keyboard_On_Failure, on_failure_data);

                            on_failure_data = null;
                            if (third_on_failure_data.ContainsKey("perform"))
                            {
                                on_failure_data = (JObject)third_on_failure_data["perform"];
                            }

                        }
                        catch (Exception)
                        {
                            // Any missing key or null step in a deeper level stops the walk, and
                            // the panels already created stay in place.
                            break;
                        }
                    }
                    flag_while_on_failure++;
                }
            }
        }

        private void Keyboard_On_Failure_Button_Click(object sender, RoutedEventArgs e)
        {
            
            // Every handler in this file calls Menu_visibility_collapse before doing its own work.
            Menu_visibility_collapse();
            // IsVisible is also false when an ancestor is hidden, so in that case a click sets the
            // panel to Visible rather than hiding it.
            if (Keyboard_On_Failure.IsVisible.ToString() == "True")
            {
                Keyboard_On_Failure.Visibility = Visibility.Collapsed;
            }
            else
            {
                Keyboard_On_Failure.Visibility = Visibility.Visible;
            }
        }

        /*------------------------------------------------------On Failure Menu Ends------------------------------------------------------*/

        /*------------------------------------------------------Keyboard Type On Image------------------------------------------------------*/
        private void Keyboard_Type_Button_Click(object sender, RoutedEventArgs e)
        {
            
            Menu_visibility_collapse();
            // The compared strings include a leading space and must match the button's content
            // exactly; any other content makes this click do nothing.
            if (Keyboard_Type_Button.Content.ToString() == " Type On Image")
            {
                if (Keyboard_Type_On_Image_Stackpanel.IsVisible.ToString() == "True")
                {
                    Keyboard_Type_On_Image_Stackpanel.Visibility = Visibility.Collapsed;
                }
                else
                {
                    Keyboard_Type_On_Image_Stackpanel.Visibility = Visibility.Visible;
                }
            }
            
            else if (Keyboard_Type_Button.Content.ToString() == " Keystroke")
            {
                if (Keyboard_Keystroke_Stackpanel.IsVisible.ToString() == "True")
                {
                    Keyboard_Keystroke_Stackpanel.Visibility = Visibility.Collapsed;
                }
                else
                {
                    Keyboard_Keystroke_Stackpanel.Visibility = Visibility.Visible;
                }
            }

        }

        private void Keyboard_Advance_Button_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            if (Keyboard_Advance.IsVisible.ToString() == "True")
            {
                Keyboard_Advance.Visibility = Visibility.Collapsed;
            }
            else
            {
                Keyboard_Advance.Visibility = Visibility.Visible;
            }
        }

        private void New_Keyboard_Type_Add_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            // The counter only grows and is never reduced when a block is removed, so each new
            // block gets an unused "button" + n name.
            Dynamic_button_Type_Image_Name = Dynamic_button_Type_Image_Name + 1;
            Create_Dynamic_Keyboard_Type_Image_StackPanel(Dynamic_button_Type_Image_Name);
        }

        private void Keyboard_type_select_menu_Select_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
        }

        private void Keyboard_type_select_menu_single_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            keyboard_type_select_menu_Select.Header = "Single Click";
        }

        private void Keyboard_type_select_menu_double_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            keyboard_type_select_menu_Select.Header = "Double Click";
        }

        //Dynamic Keyboard_Type_Image_stackpanel
        private void Create_Dynamic_Keyboard_Type_Image_StackPanel(int name_count, JObject Temp_Object = null)
        {
            //Creating Stackpanels
            var Dynamic_Stackpanel_Main = new StackPanel();
            

            //Calling Grid funtion to dynamically create Grid
            var Dynamic_Grid_For_X_and_Y = new Grid();
            // The grid is built first with the same number and JObject, so its click-type menu is
            // preset before the block is assembled.
            Create_Dynamic_Keyboard_Type_Image_Grid(Dynamic_Grid_For_X_and_Y, name_count, Temp_Object);

            //Creating Elements
            //Dynamic Button For Minus
            var Dynamic_Button_Keyboard_Type_For_Minus = new Button()
            {
                Name = "button" + name_count,
                Margin = new Thickness(0, 11, 10, 0),
                BorderThickness = new Thickness(0, 0, 0, 0),
                Height = 20,
                Width = 20,
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Top,
                Background = Brushes.Transparent,
                Style = this.Resources["Add_ButtonStyle"] as System.Windows.Style,
                Content = new Image
                {
                    Source = new BitmapImage(new Uri(@"pack://application:,,,/Images_Button/minus.png")),
                    Width = 19,
                    Height = 19,
                    VerticalAlignment = VerticalAlignment.Center,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Stretch = Stretch.Uniform,
                }
            };
            // The name's position in all_buttons must match the block's position in the panel,
            // because the minus handler removes by position.
            all_buttons.Add("button" + name_count);
            // Each minus button shares one handler, which finds its own block through the button's
            // Name.
            Dynamic_Button_Keyboard_Type_For_Minus.Click += Dynamic_Button_minus_Click;

            //Dynamic Label for Path In Image
            var Dynamic_Label_For_Path_In_Image = new Label()
            {
                Content = "Path of Image",
                Margin = new Thickness(0, 5, 0, 0),
            };

            //Dynamic TextBox for Path In Image
            var Dynamic_TextBox_For_Path_In_Image = new TextBox()
            {
                Text = "",
                Margin = new Thickness(0, 0, 0, 0),
                Background = Brushes.Transparent,
                Height = double.NaN,
                TextWrapping = TextWrapping.Wrap,
            };

            //Dynamic Label for Text To Write
            var Dynamic_Label_For_Text_To_Write = new Label()
            {
                Content = "Text to Write",
                Margin = new Thickness(0, 5, 0, 0),
            };

            //Dynamic TextBox for Text To Write
            var Dynamic_TextBox_For_Text_To_Write = new TextBox()
            {
                Text = "",
                Margin = new Thickness(0, 0, 0, 0),
                Background = Brushes.Transparent,
                Height = double.NaN,
                TextWrapping = TextWrapping.Wrap,
            };

            //Dynamic Label for X and Y
            var Dynamic_Label_For_X_and_Y = new Label()
            {
                Content = "Coordinate",
                Margin = new Thickness(0, 10, 10, 0),
            };

            var Dynamic_Label_For_X = new Label()
            {
                Content = "X",
                Margin = new Thickness(0, 0, 10, 0),
            };



            //Dynamic TextBox for X
            var Dynamic_TextBox_For_X = new TextBox()
            {
                Text = "",
                Margin = new Thickness(0, 0, 40, 0),
                Background = Brushes.Transparent,
                Height = 20,
                Width = 50,
                TextWrapping = TextWrapping.Wrap,
            };

            var Dynamic_Label_For_Y = new Label()
            {
                Content = "Y",
                Margin = new Thickness(0, 0, 10, 0),
            };

            //Dynamic TextBox for Y
            var Dynamic_TextBox_For_Y = new TextBox()
            {
                Text = "",
                Margin = new Thickness(0, 0, 10, 0),
                Background = Brushes.Transparent,
                Height = 20,
                Width = 50,
                TextWrapping = TextWrapping.Wrap,
            };

            var Dynamic_WrapPanel_For_X_and_Y = new WrapPanel()
            {
                Height = double.NaN,
            };

            //SET Value of Text, Path, X and Y
            if (Temp_Object != null)
            {
                // Temp_Object's first property value is read as an array of text, path, X and Y.
                // Example: {"single click": ["hello", "img.png", "100", "200"]} sets text "hello",
                // path "img.png", X "100" and Y "200", and the grid shows "Single Click".
                var second_jobject_on_image = Temp_Object.Properties().Select(x => x.Value).FirstOrDefault();
                if (second_jobject_on_image[0].ToString() != null)
                {
                    Dynamic_TextBox_For_Text_To_Write.Text = second_jobject_on_image[0].ToString();
                }
                else
                {
                    Dynamic_TextBox_For_Text_To_Write.Text = "";
                }
                if (second_jobject_on_image[1].ToString() != null)
                {
                    Dynamic_TextBox_For_Path_In_Image.Text = second_jobject_on_image[1].ToString();
                }
                else
                {
                    Dynamic_TextBox_For_Path_In_Image.Text = "";
                }
                if (second_jobject_on_image[2].ToString() != null)
                {
                    Dynamic_TextBox_For_X.Text = second_jobject_on_image[2].ToString();
                }
                else
                {
                    Dynamic_TextBox_For_X.Text = "";
                }
                if (second_jobject_on_image[3].ToString() != null)
                {
                    Dynamic_TextBox_For_Y.Text = second_jobject_on_image[3].ToString();
                }
                else
                {
                    Dynamic_TextBox_For_Y.Text = "";
                }
            }

            //Adding children to the Stackpanels
            Dynamic_Stackpanel_Main.Children.Add(Dynamic_Button_Keyboard_Type_For_Minus);
            // Display order is the minus button, click-type menu, path, text, and then the
            // coordinate row.
            Dynamic_Stackpanel_Main.Children.Add(Dynamic_Grid_For_X_and_Y);

            // X and Y share one WrapPanel, so both pairs sit in a single row under the
            // "Coordinate" label.
            Dynamic_WrapPanel_For_X_and_Y.Children.Add(Dynamic_Label_For_X);
            Dynamic_WrapPanel_For_X_and_Y.Children.Add(Dynamic_TextBox_For_X);
            Dynamic_WrapPanel_For_X_and_Y.Children.Add(Dynamic_Label_For_Y);
            Dynamic_WrapPanel_For_X_and_Y.Children.Add(Dynamic_TextBox_For_Y);

            Dynamic_Stackpanel_Main.Children.Add(Dynamic_Label_For_Path_In_Image);
            Dynamic_Stackpanel_Main.Children.Add(Dynamic_TextBox_For_Path_In_Image);

            Dynamic_Stackpanel_Main.Children.Add(Dynamic_Label_For_Text_To_Write);
            Dynamic_Stackpanel_Main.Children.Add(Dynamic_TextBox_For_Text_To_Write);

            Dynamic_Stackpanel_Main.Children.Add(Dynamic_Label_For_X_and_Y);
            Dynamic_Stackpanel_Main.Children.Add(Dynamic_WrapPanel_For_X_and_Y);

            // The block is appended at the end, matching the append to all_buttons; the minus
            // handler expects the block's child index to be its list index plus one.
            Keyboard_Type_On_Image_Stackpanel.Children.Add(Dynamic_Stackpanel_Main);

        }


        //Dynamic Grid
        private void Create_Dynamic_Keyboard_Type_Image_Grid(Grid Dynamic_Grid_Temp, int button_name_count, JObject Temp_JObject = null)
        {
            // data holds the lowercased name of the JObject's first property, used to preset the
            // click type.
            string data = null;
            Dynamic_Grid_Temp.Height = Double.NaN;
            Dynamic_Grid_Temp.HorizontalAlignment = HorizontalAlignment.Stretch;
            Dynamic_Grid_Temp.Background = Brushes.Transparent;
            var bc = new BrushConverter();
            // The shadow is given a low opacity and applied to the menu as its bitmap effect.
            var shadow = new DropShadowBitmapEffect();
            shadow.Opacity = 0.2;

            //Create A Menu
            var Dynamic_menu = new Menu()
            {
                Margin = new Thickness(0, 0, 0, 0),
                Height = 20,
                Width = 220,
                HorizontalAlignment = HorizontalAlignment.Left,
                Background = (Brush)bc.ConvertFrom("#FF316dc8"),
                BitmapEffect = shadow
            };

            // Named "menu" + n with the same n as the block's "button" + n; its Header holds the
            // block's chosen click type.
            var Dynamic_menu_item = new MenuItem()
            {
                Name = "menu" + button_name_count,
                Height = 20,
                Width = 220,
                Header = "Select",
                HorizontalAlignment = HorizontalAlignment.Left,
                HorizontalContentAlignment = HorizontalAlignment.Left,
                Background = Brushes.Transparent,
                Foreground = Brushes.White,
                VerticalAlignment = VerticalAlignment.Center,
                BorderThickness = new Thickness(0, 0, 0, 0)
            };

            var Dynamic_menu_item_child_type_select_single_click = new MenuItem()
            {
                Margin = new Thickness(0, 0, 0, 0),
                Header = "Single Click",
                Width = 200,
                HorizontalAlignment = HorizontalAlignment.Left,
                Foreground = Brushes.Black,
                BorderThickness = new Thickness(0, 0, 0, 0),

            };
            var Dynamic_menu_item_child_type_select_double_click = new MenuItem()
            {
                Margin = new Thickness(0, 0, 0, 0),
                Header = "Double Click",
                Width = 200,
                HorizontalAlignment = HorizontalAlignment.Left,
                Foreground = Brushes.Black,
                BorderThickness = new Thickness(0, 0, 0, 0),

            };

            //SetValue For Select of Type
            if (Temp_JObject != null)
            {
                // Expects at least one property; the name is lowercased, so "Single Click" and
                // "single click" both match, and any other name leaves the header at "Select".
                data = Temp_JObject.Properties().Select(p => p.Name).FirstOrDefault().ToLower();
                if (data == "single click")
                {
                    Dynamic_menu_item.Header = "Single Click";
                }
                else if (data == "double click")
                {
                    Dynamic_menu_item.Header = "Double Click";
                }
            }

            var Dynamic_Grid = new Grid();

            //Adding Dynamic Children to Dynamic grid
            Dynamic_Grid_Temp.Children.Add(Dynamic_menu);

            // The top item sits in the menu bar, and the two options are nested under it, so an
            // option's Parent is this item.
            Dynamic_menu.Items.Add(Dynamic_menu_item);

            Dynamic_menu_item.Items.Add(Dynamic_menu_item_child_type_select_single_click);
            Dynamic_menu_item.Items.Add(Dynamic_menu_item_child_type_select_double_click);

            //Event Handlers
            Dynamic_menu_item.Click += Dynamic_MenuItem_Type_Select_Click;
            // The option handlers write into their parent item's Header, so each block stores its
            // own choice independently.
            Dynamic_menu_item_child_type_select_single_click.Click += Dynamic_MenuItem_Type_Single_Click;
            Dynamic_menu_item_child_type_select_double_click.Click += Dynamic_MenuItem_Type_Double_Click;

        }

        //Dynamic Button Minus Click
        private void Dynamic_Button_minus_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();

            //Get button which is been selected
            var Sender_Buttons = (Button)sender;
            // flag_jarray ends as the matched entry's 1-based position in all_buttons.
            int flag_jarray = 0;
            foreach (var all_buttons_key in all_buttons)
            {
                // Each entry is cast to string before it is compared with the clicked button's
                // Name.
                var all_buttons_value = (string)all_buttons_key;
                flag_jarray++;
                if (all_buttons_value == Sender_Buttons.Name.ToString())
                {
                    // The panel child index is the 1-based list position, one higher than the list
                    // index removed next. Example: all_buttons ["button1", "button3"] and a click
                    // on button3 give flag_jarray 2, so panel child 2 and list entry 1 are
                    // removed.
                    Keyboard_Type_On_Image_Stackpanel.Children.RemoveAt(flag_jarray);
                    all_buttons.RemoveAt(flag_jarray - 1);
                    // Breaking right after the removal stops the foreach from continuing over the
                    // changed list.
                    break;
                }
            }
        }

        //Dynamic Menu Select
        private void Dynamic_MenuItem_Type_Select_Click(object sender, RoutedEventArgs e)
        {

            Menu_visibility_collapse();

        }

        //Dynamic Menu Single
        private void Dynamic_MenuItem_Type_Single_Click(object sender, RoutedEventArgs e)
        {

            Menu_visibility_collapse();
            var Dynamic_Single = (MenuItem)sender;
            // The option's Parent is the block's own "menu" + n item, so only that block's header
            // changes.
            var Dynamic_Single_Value = (MenuItem)Dynamic_Single.Parent;
            Dynamic_Single_Value.Header = "Single Click";
        }

        //Dynamic Menu Double
        private void Dynamic_MenuItem_Type_Double_Click(object sender, RoutedEventArgs e)
        {

            Menu_visibility_collapse();
            var Dynamic_Double = (MenuItem)sender;
            // Same as the single-click handler: the parent item of the clicked option takes
            // "Double Click" as its header.
            var Dynamic_Double_Value = (MenuItem)Dynamic_Double.Parent;
            Dynamic_Double_Value.Header = "Double Click";
        }

        /*------------------------------------------------------Keyboard Type On Image Ends------------------------------------------------------*/

        /*------------------------------------------------------Keyboard Keystroke------------------------------------------------------*/
        private void Keyboard_Keystroke_select_menu_Select_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
        }

        /// <summary>
        /// The body is empty, so the calls to it below have no effect besides the flag change.
        /// </summary>
        private void Keyboard_collapse_all()
        {
        }

        private void Keyboard_keystroke_select_button_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            // The flag alternates between 0 and 1 on each click; both branches call the same
            // method.
            if (keyboard_keystroke_select_button_flag == 0)
            {
                Keyboard_collapse_all();
                keyboard_keystroke_select_button_flag = 1;
            }
            else
            {
                Keyboard_collapse_all();
                keyboard_keystroke_select_button_flag = 0;
            }
        }

        private void Keyboard_Keystroke_select_menu_type_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            // "Type" fills the header, label and command box with the same word and hides the
            // press-count pair.
            keyboard_Keystroke_select_menu_Select.Header = "Type";
            Keyboard_Keystroke_command_Lable.Content = "Type";
            Keyboard_Keystroke_command.Text = "Type";
            Keyboard_Keystroke_command_Lable.Visibility = Visibility.Visible;
            Keyboard_Keystroke_command.Visibility = Visibility.Visible;
            Keyboard_Keystroke_press_count_Lable.Visibility = Visibility.Collapsed;
            Keyboard_Keystroke_press_count.Visibility = Visibility.Collapsed;

            // The cast requires the tree's selected item to be a Process, and action_data must
            // contain "perform_actions".
            var selectedProcess = (Process)action_flow_tree.SelectedItem;
            JArray perform_action_array = selectedProcess.action_data["perform_actions"];
        }

        private void Keyboard_Keystroke_select_menu_press_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            keyboard_Keystroke_select_menu_Select.Header = "Press";
            Keyboard_Keystroke_command_Lable.Content = "Press";
            Keyboard_Keystroke_command.Text = "Press";
            Keyboard_Keystroke_command_Lable.Visibility = Visibility.Visible;
            Keyboard_Keystroke_command.Visibility = Visibility.Visible;
            // "Press" is the only keystroke mode that shows the press-count label and box.
            Keyboard_Keystroke_press_count_Lable.Visibility = Visibility.Visible;
            Keyboard_Keystroke_press_count.Visibility = Visibility.Visible;
        }

        private void Keyboard_Keystroke_select_menu_command_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            keyboard_Keystroke_select_menu_Select.Header = "Command";
            Keyboard_Keystroke_command_Lable.Content = "Command";
            Keyboard_Keystroke_command.Text = "Command";
            Keyboard_Keystroke_command.Visibility = Visibility.Visible;
            Keyboard_Keystroke_command_Lable.Visibility = Visibility.Visible;
            // "Command" shows the command pair but hides the press-count pair, like "Type".
            Keyboard_Keystroke_press_count_Lable.Visibility = Visibility.Collapsed;
            Keyboard_Keystroke_press_count.Visibility = Visibility.Collapsed;
        }

        private void New_Keyboard_Keystroke_Add_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            // Like the image-block counter, this number only grows, so each new keystroke grid
            // gets a fresh number.
            Dynamic_button_Keystroke_Name = Dynamic_button_Keystroke_Name + 1;
            Create_Dynamic_Keyboard_Keystroke_Grid(Dynamic_button_Keystroke_Name);
        }

    }
}
