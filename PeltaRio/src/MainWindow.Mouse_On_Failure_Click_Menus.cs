/*
 * Handlers of a partial WPF main window that load and edit the mouse-action settings of the
 * process selected in action_flow_tree. Mouse_On_Failure fills the On Failure panel from a
 * process's JSON failure chain: the first step sets the menu header and value text, and each
 * nested step goes to Create_Dynamic_On_Failure_StackPanel under a running number in
 * Dynamic_On_Failure. Every click handler first calls Menu_visibility_collapse and then toggles a
 * panel or records a choice. Choices are written into the selected process's action_data under
 * "target", "button" or "type", and the shown menu state is mirrored in the *_Click_Count fields.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Diagnostics;
using System.Security.Policy;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MouseKeyboardLibrary;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Drawing;
using Microsoft.Win32;
using Hardcodet.Wpf.TaskbarNotification;
using MsgBox;

namespace PeltaRio
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    /// 
    public partial class MainWindow : System.Windows.Window
    {

        /// <summary>
        /// Walks a chain of perform objects that starts at
        /// action_failure["error_handle"][0]["do"]["perform"], where each step's "params" may hold
        /// a further "perform" as the next link. With a chain of three steps, the first fills the
        /// header and value text and the other two become dynamic panels numbered 1 and 2.
        /// </summary>
        private void Mouse_On_Failure(Process current_action)
        {
            Mouse_Click_On_Failure_Menu_Select.Header = "Select";
            Mouse_Click_On_Failure_Value_Text.Text = "";
            // The counter restarts at zero so that the first nested step loaded below is numbered
            // 1.
            Dynamic_On_Failure = 0;

            if (current_action.action_failure != null) {
                int loop_count = 0;
                var perform = (JObject)current_action.action_failure["error_handle"][0]["do"]["perform"];
                // The loop has no exit condition of its own; it ends when a try block throws and
                // the catch breaks, most often because perform was left null, which makes the
                // ContainsKey call throw.
                while (true){
                    if (loop_count == 0)
                    {
                        try
                        {
                            var params_val = perform.ContainsKey("params");
                            // Maps the JSON type string to a menu label; a type not listed here
                            // leaves the header at "Select" while the value text is still read
                            // below.
                            if (perform["type"].ToString() == "next_action")
                            {
                                Mouse_Click_On_Failure_Menu_Select.Header = "Next Action";
                            }
                            else if (perform["type"].ToString() == "wait_time")
                            {
                                Mouse_Click_On_Failure_Menu_Select.Header = "Wait Time";
                            }
                            else if (perform["type"].ToString() == "retry")
                            {
                                Mouse_Click_On_Failure_Menu_Select.Header = "Retry";
                            }
                            else if (perform["type"].ToString() == "search_on_windows")
                            {
                                Mouse_Click_On_Failure_Menu_Select.Header = "Search on Windows";
                            }
                            else if (perform["type"].ToString() == "message_box")
                            {
                                Mouse_Click_On_Failure_Menu_Select.Header = "Message Box";
                            }

                            // If the step has no "params" or no "value", this throws and the loop
                            // stops, but a header set just above stays shown.
                            var params_data = (JObject)perform["params"];
                            Mouse_Click_On_Failure_Value_Text.Text = params_data["value"].ToString();

                            // Clearing perform before the lookup makes a step without a nested
                            // "perform" the last one: the next pass throws on null and breaks.
                            perform = null;
                            if (params_data.ContainsKey("perform"))
                            {
                                perform = (JObject)params_data["perform"];
                            }
                        }
                        catch (Exception ex) {
                            break;
                        }
                    } else if(loop_count > 0)
                    {
                        try
                        {
                            var params_val = perform.ContainsKey("params");
                            var params_data = (JObject)perform["params"];

                            // Incremented before the call, so the first nested step gets number 1,
                            // the second number 2, and so on.
                            Dynamic_On_Failure++;
                            Create_Dynamic_On_Failure_StackPanel(Dynamic_On_Failure, Mouse_Click_On_Failure, perform);
                            perform = null;
                            if (params_data.ContainsKey("perform"))
                            {
                                perform = (JObject)params_data["perform"];
                            }
                        }
                        catch (Exception ex)
                        {
                            break;
                        }                     
                    }
                    loop_count++;
                }               
            }
     
        }

        /// <summary>
        /// Chooses which of four option stacks to toggle by the button's current text, and each
        /// expected text starts with a space. Text that matches none of them toggles nothing.
        /// </summary>
        private void CLick_Position_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            
            if (CLick_Position.Content.ToString() == " Click")
            {
                // IsVisible is true only when the element and all its ancestors are shown, so a
                // stack hidden by a collapsed parent counts as not visible and is set to Visible
                // here.
                if (Mouse_Click_Stack.IsVisible.ToString() == "True")
                {
                    Mouse_Click_Stack.Visibility = Visibility.Collapsed;
                }
                else  {
                    Mouse_Click_Stack.Visibility = Visibility.Visible;
                }
            } else if (CLick_Position.Content.ToString() == " Move") {
                if (Mouse_Move_Stack.IsVisible.ToString() == "True")
                {
                    Mouse_Move_Stack.Visibility = Visibility.Collapsed;
                }
                else
                {
                    Mouse_Move_Stack.Visibility = Visibility.Visible;
                }
            } else if (CLick_Position.Content.ToString() == " Drag") {
                if (Mouse_Drag_Stack.IsVisible.ToString() == "True")
                {
                    Mouse_Drag_Stack.Visibility = Visibility.Collapsed;
                }
                else
                {
                    Mouse_Drag_Stack.Visibility = Visibility.Visible;
                }
            } else if (CLick_Position.Content.ToString() == " Scroll"){
                if (Mouse_Scoll_Stack.IsVisible.ToString() == "True")
                {
                    Mouse_Scoll_Stack.Visibility = Visibility.Collapsed;
                }
                else
                {
                    Mouse_Scoll_Stack.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Shows or hides the advanced position options, judged by whether they are on screen now.
        /// </summary>
        private void CLick_Position_Advance_Click(object sender, RoutedEventArgs e) 
        {
            Menu_visibility_collapse();
            if (Mouse_Click_Position_Advance.IsVisible.ToString() == "True")
            {
                Mouse_Click_Position_Advance.Visibility = Visibility.Collapsed;
            }
            else
            {
                Mouse_Click_Position_Advance.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Shows or hides the On Failure panel that Mouse_On_Failure fills.
        /// </summary>
        private void CLick_Position_On_Failure_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            if (Mouse_Click_On_Failure.IsVisible.ToString() == "True")
            {
                Mouse_Click_On_Failure.Visibility = Visibility.Collapsed;
            }
            else
            {
                Mouse_Click_On_Failure.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// The count works as a flag: at 1 the next click shows the target menu and sets it to 0.
        /// At any other value the click hides the menu and sets it to 1, so clicks alternate
        /// between opening and closing.
        /// </summary>
        private void Mouse_Click_Stack_Menu_Button_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            if (Mouse_Click_Stack_Menu_Button_Click_Count == 1)
            {
                Mouse_Click_Stack_Menu_Stack.Visibility = Visibility.Visible;
                Mouse_Click_Stack_Menu_Button_Click_Count = 0;
                return;
            }
            Mouse_Click_Stack_Menu_Stack.Visibility = Visibility.Collapsed;
            Mouse_Click_Stack_Menu_Button_Click_Count = 1;
        }

        /// <summary>
        /// Choosing Image closes the target menu, shows the path label and textbox, and stores
        /// "image" as the target of the selected process.
        /// </summary>
        private void Mouse_Click_Stack_Menu_Stack_Button_Image_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            Mouse_Click_Stack_Menu_Stack.Visibility = Visibility.Collapsed;
            Mouse_Click_Stack_Menu_Button.Content = "Image";

            Mouse_Click_Stack_Details_Stack_Path_Label.Visibility = Visibility.Visible;
            Mouse_Click_Stack_Details_Stack_Path_Textbox.Visibility = Visibility.Visible;
            Mouse_Click_Stack_Details_Stack.Visibility = Visibility.Visible;
            // Resetting the flag to 1 makes the next click on the menu button open the menu again,
            // since the menu was just closed here.
            Mouse_Click_Stack_Menu_Button_Click_Count = 1;

            // The explicit cast throws if the selected item is not a Process; a null selection
            // passes the cast, and the check below then skips the write.
            Process p = (Process)action_flow_tree.SelectedItem;
            if (p != null)
            {
                p.action_data["target"] = "image";
            }
        }

        /// <summary>
        /// Choosing Position closes the target menu and hides the path controls that Image shows,
        /// but keeps the details stack visible.
        /// </summary>
        private void Mouse_Click_Stack_Menu_Stack_Button_Position_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            Mouse_Click_Stack_Menu_Stack.Visibility = Visibility.Collapsed;
            Mouse_Click_Stack_Menu_Button.Content = "Position";

            Mouse_Click_Stack_Details_Stack_Path_Label.Visibility = Visibility.Collapsed;
            Mouse_Click_Stack_Details_Stack_Path_Textbox.Visibility = Visibility.Collapsed;
            Mouse_Click_Stack_Details_Stack.Visibility = Visibility.Visible;
            Mouse_Click_Stack_Menu_Button_Click_Count = 1;

            Process p = (Process)action_flow_tree.SelectedItem;
            if (p != null)
            {
                p.action_data["target"] = "position";
            }
        }

        /// <summary>
        /// Toggles the mouse-button choice list with the same IsVisible test, written as a bool
        /// comparison.
        /// </summary>
        private void Mouse_Click_Stack_Details_Stack_ButtonClick_Button_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            if (Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack.IsVisible == false)
            {
                Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack.Visibility = Visibility.Visible;
                return;
            }
            Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Each of the Left, Middle and Right handlers closes the choice list, labels the button
        /// and stores left_button, middle_button or right_button under "button" in the selected
        /// process's action_data.
        /// </summary>
        private void Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack_Button_Left_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack.Visibility = Visibility.Collapsed;
            Mouse_Click_Stack_Details_Stack_ButtonClick_Button.Content = "Left";
            Mouse_Click_Stack_Details_Stack_ButtonClick_Button_Click_Count = 1;

            // Only the settings panel changes when nothing is selected; action_data is written
            // only when a process is selected.
            Process p = (Process)action_flow_tree.SelectedItem;
            if (p != null)
            {
                p.action_data["button"] = "left_button";
            }
        }

        private void Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack_Button_Middle_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack.Visibility = Visibility.Collapsed;
            Mouse_Click_Stack_Details_Stack_ButtonClick_Button.Content = "Middle";
            Mouse_Click_Stack_Details_Stack_ButtonClick_Button_Click_Count = 1;

            Process p = (Process)action_flow_tree.SelectedItem;
            if (p != null)
            {
                p.action_data["button"] = "middle_button";
            }
        }

        private void Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack_Button_Right_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack.Visibility = Visibility.Collapsed;
            Mouse_Click_Stack_Details_Stack_ButtonClick_Button.Content = "Right";
            Mouse_Click_Stack_Details_Stack_ButtonClick_Button_Click_Count = 1;

            Process p = (Process)action_flow_tree.SelectedItem;
            if (p != null)
            {
                p.action_data["button"] = "right_button";
            }
        }

        /// <summary>
        /// Toggles the click-type choice list in the same way as the mouse-button list.
        /// </summary>
        private void Mouse_Click_Stack_Details_Stack_ButtonType_Button_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            if (Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack.IsVisible == false)
            {
                Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack.Visibility = Visibility.Visible;
                return;
            }
            Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Single and Double store single_click or double_click under the "type" key, closing the
        /// list and relabelling the button first.
        /// </summary>
        private void Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Single_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack.Visibility = Visibility.Collapsed;
            Mouse_Click_Stack_Details_Stack_ButtonType_Button.Content = "Single";
            Mouse_Click_Stack_Details_Stack_ButtonType_Button_Click_Count = 1;

            Process p = (Process)action_flow_tree.SelectedItem;
            if (p != null)
            {
                p.action_data["type"] = "single_click";
            }
        }

        /// <summary>
        /// Like Single, but stores double_click as the click type of the selected process.
        /// </summary>
        private void Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Double_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack.Visibility = Visibility.Collapsed;
            Mouse_Click_Stack_Details_Stack_ButtonType_Button.Content = "Double";
            Mouse_Click_Stack_Details_Stack_ButtonType_Button_Click_Count = 1;

            Process p = (Process)action_flow_tree.SelectedItem;
            if (p != null)
            {
                p.action_data["type"] = "double_click";
            }
        }
    }
}
