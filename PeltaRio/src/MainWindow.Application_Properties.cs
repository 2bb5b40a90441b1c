/*
 * This partial MainWindow code fills and toggles the application property panels.
 * Get_Window_Name_Properties_Bar shows the Get Window Name panel for a Process action. It reads
 * the wait time and next action from action_sucess, then hands off to Appliaction_On_Failure to
 * rebuild the on-failure chain. That chain is nested JSON: each "perform" object has "params", and
 * those params may hold another "perform". The first level fills the fixed On Failure menu header
 * and value box, and each deeper level becomes a dynamic stack panel counted by the shared
 * Dynamic_On_Failure field. The click handlers call Menu_visibility_collapse first, then toggle
 * panels or dropdowns, with integer counters tracking whether each dropdown is closed (1) or open
 * (0).
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PeltaRio
{
    public partial class MainWindow : Window
    {
        //----------------------------------------------------------------------------------------------
        private void Get_Window_Name_Properties_Bar(Process current_action)
        {
            // Called before the two Visibility assignments, so anything it collapses cannot hide
            // the panel being opened here.
            Application_Collapse_All();
            Get_Window_Name_Border.Visibility = Visibility.Visible;
            Get_Window_Name_Stack.Visibility = Visibility.Visible;
            //Application Advance
            Application_Advance_Wait_Textbox.Text = "0";
            // Both boxes start at "0" and are overwritten on the next two lines. If the "next"
            // lookup throws, they keep "0", the exception leaves this method, and the on-failure
            // section is not rebuilt.
            Application_Advance_Next_Action_Textbox.Text = "0";
            // Expects action_sucess to hold a "next" object with wait_time and next_action. For
            // {"next":{"wait_time":5,"next_action":3}}, the boxes show "5" and "3".
            Application_Advance_Wait_Textbox.Text = current_action.action_sucess["next"]["wait_time"].ToString();
            Application_Advance_Next_Action_Textbox.Text = current_action.action_sucess["next"]["next_action"].ToString();
            //Executing "Application_On_Failure"
            Appliaction_On_Failure(current_action);
        }
        /// <summary>
        /// Resets the On Failure controls, then walks the failure chain one "perform" level per
        /// loop pass until the chain ends or any lookup fails.
        /// </summary>
        private void Appliaction_On_Failure(Process current_action)
        {
            Application_On_Failure_Menu_Select.Header = "Select";
            Application_On_Failure_Value.Text = "";
            // The counter numbers the dynamic panels, so resetting it here makes the first dynamic
            // panel of each rebuild get 1.
            Dynamic_On_Failure = 0;     // reset dynamic_on_failure count to 0
            //Check whether Application_On_Failure exist
            if (current_action.action_failure != null)
            {
                int While_Loop_Count = 0;       // declare while loop count
                // Only the first error_handle entry is read. This path sits outside the try
                // blocks, so a missing key here throws to the caller instead of ending the loop.
                JObject action_failure = (JObject)current_action.action_failure["error_handle"][0]["do"]["perform"];
                // The loop has no exit condition of its own and leaves only through a catch. For
                // A{params:{value,perform:B}} and B{params:{value}}, pass 0 fills the header and
                // value from A, pass 1 adds dynamic panel 1 for B and sets action_failure to null,
                // and pass 2 throws on null and breaks.
                while (true)
                {
                    //First While Loop
                    if (While_Loop_Count == 0)
                    {
                        // The first level only sets the fixed menu header and value box. A type
                        // outside the five listed leaves the header as "Select", but the value is
                        // still filled.
                        try
                        {
                            // Fails when action_failure is null, which ends the loop
                            action_failure.ContainsKey("params");
                            //Determine type of action_failure
                            if (action_failure["type"].ToString() == "next_action")
                            {
                                Application_On_Failure_Menu_Select.Header = "Next Action";
                            }
                            else if (action_failure["type"].ToString() == "wait_time")
                            {
                                Application_On_Failure_Menu_Select.Header = "Wait Time";
                            }
                            else if (action_failure["type"].ToString() == "retry")
                            {
                                Application_On_Failure_Menu_Select.Header = "Retry";
                            }
                            else if (action_failure["type"].ToString() == "search_on_windows")
                            {
                                Application_On_Failure_Menu_Select.Header = "Search on Windows";
                            }
                            else if (action_failure["type"].ToString() == "message_box")
                            {
                                Application_On_Failure_Menu_Select.Header = "Message Box";
                            }
                            //Get into params object
                            JObject action_failure_params = new JObject();
                            action_failure_params = (JObject)action_failure["params"];
                            //Set Application_On_Failure_Value to action_failure_params["value"]
                            Application_On_Failure_Value.Text = action_failure_params["value"].ToString();
                            //assign null to action_failure
                            action_failure = null;
                            //check if action_failure_params has "perform"
                            if (action_failure_params.ContainsKey("perform"))
                            {
                                // assign perform action to action_failure
                                action_failure = (JObject)action_failure_params["perform"];
                            }
                        }
                        catch (Exception)
                        {
                            // Any failure ends the walk, and whatever was already set stays. For
                            // example, if "value" is missing, the header is set but the value box
                            // stays empty.
                            break;
                        }
                    }
                    // Second While loop and Onward
                    else if (While_Loop_Count > 0)
                    {
                        // Deeper levels pass the whole perform object, not just its params, to
                        // Create_Dynamic_On_Failure_StackPanel, together with the parent On
                        // Failure stack.
                        try
                        {
                            // Fails when action_failure is null, which ends the loop
                            action_failure.ContainsKey("params");
                            //Get into params object
                            JObject action_failure_params = new JObject();
                            // The counter is incremented before the panel is created, so level two
                            // gets number 1, level three gets 2, and so on.
                            action_failure_params = (JObject)action_failure["params"];
                            //Incremental dynamic on_failure count
                            Dynamic_On_Failure++;
                            //Create second First layer "On Failure" StackPanel 
                            Create_Dynamic_On_Failure_StackPanel(Dynamic_On_Failure, Application_On_Failure_Stack, action_failure);
                            //assign null to action_failure
                            action_failure = null;
                            //check if action_failure_params has "perform"
                            if (action_failure_params.ContainsKey("perform"))
                            {
                                // assign perform action to action_failure
                                action_failure = (JObject)action_failure_params["perform"];
                            }
                        }
                        catch (Exception)
                        {
                            // Panels created on earlier passes stay in
                            // Application_On_Failure_Stack when the walk stops here.
                            break;
                        }
                    }
                    // Increment While_Loop_Count
                    While_Loop_Count++;
                }
            }
        }
        //----------------------------------------------------------------------------------------------
        private void Application_Button_Click(object sender, RoutedEventArgs e)
        {
            // Every handler in this file calls Menu_visibility_collapse first, before it changes
            // any visibility of its own.
            Menu_visibility_collapse();
            // The branch is chosen by the button's current content text, including its leading
            // space. Content that matches none of the three strings toggles nothing.
            if (Application_Button.Content.ToString() == " Windows Operation")
            {
                // IsVisible is also false when an ancestor is hidden. In that case a click sets
                // the stack to Visible rather than collapsing it.
                if (Windows_Operation_Stack.IsVisible.ToString() != "True")
                {
                    Windows_Operation_Stack.Visibility = Visibility.Visible;

                }
                else
                {
                    Windows_Operation_Stack.Visibility = Visibility.Collapsed;
                }
            }
            else if (Application_Button.Content.ToString() == " Launch Application")
            {
                if (Launch_Application_Stack.IsVisible.ToString() != "True")
                {
                    Launch_Application_Stack.Visibility = Visibility.Visible;

                }
                else
                {
                    Launch_Application_Stack.Visibility = Visibility.Collapsed;
                }
            }
            else if (Application_Button.Content.ToString() == " Get Window Name")
            {
                if (Get_Window_Name_Stack.IsVisible.ToString() != "True")
                {
                    Get_Window_Name_Stack.Visibility = Visibility.Visible;

                }
                else
                {
                    Get_Window_Name_Stack.Visibility = Visibility.Collapsed;

                }
            }

        }
        private void Application_Advance_Button_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            // The same toggle as above, here for the advance stack.
            if (Application_Advance_Stack.IsVisible.ToString() != "True")
            {
                Application_Advance_Stack.Visibility = Visibility.Visible;

            }
            else
            {
                Application_Advance_Stack.Visibility = Visibility.Collapsed;
            }
        }
        private void Application_On_Failure_Button_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            // The same toggle, here for the On Failure stack that holds the dynamic panels.
            if (Application_On_Failure_Stack.IsVisible.ToString() != "True")
            {
                Application_On_Failure_Stack.Visibility = Visibility.Visible;

            }
            else
            {
                Application_On_Failure_Stack.Visibility = Visibility.Collapsed;
            }
        }
        //----------------------------------------------------------------------------------------------
        private void Windows_Operation_Stack_Menu_Button_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            // A counter of 1 means the dropdown is closed, so this click opens it and stores 0;
            // the next click closes it and stores 1.
            if (Windows_Operation_Stack_Menu_Stack_Count == 1)
            {
                Windows_Operation_Stack_Menu_Stack.Visibility = Visibility.Visible;
                Windows_Operation_Stack_Menu_Stack_Count = 0;
            }
            else
            {
                Windows_Operation_Stack_Menu_Stack.Visibility = Visibility.Collapsed;
                Windows_Operation_Stack_Menu_Stack_Count = 1;
            }

        }

        /// <summary>
        /// Each option handler writes its choice into the menu button's content, closes the
        /// dropdown and hides the Move To controls. Only the Move option shows them again.
        /// </summary>
        private void Windows_Operation_Stack_Menu_Stack_Button_Minimize_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            Windows_Operation_Stack_Menu_Button.Content = "Minimize";
            Windows_Operation_Stack_Menu_Stack.Visibility = Visibility.Collapsed;
            Windows_Operation_Stack_Move_To_Label.Visibility = Visibility.Collapsed;
            Windows_Operation_Stack_Move_To_Menu_Button.Visibility = Visibility.Collapsed;
            // Stores 1 so that the next menu button click opens the dropdown again instead of
            // closing an already hidden one.
            Windows_Operation_Stack_Menu_Stack_Count = 1;

        }

        private void Windows_Operation_Stack_Menu_Stack_Button_Maximize_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            Windows_Operation_Stack_Menu_Button.Content = "Maximize";
            Windows_Operation_Stack_Menu_Stack.Visibility = Visibility.Collapsed;
            Windows_Operation_Stack_Move_To_Label.Visibility = Visibility.Collapsed;
            Windows_Operation_Stack_Move_To_Menu_Button.Visibility = Visibility.Collapsed;
            Windows_Operation_Stack_Menu_Stack_Count = 1;
        }

        private void Windows_Operation_Stack_Menu_Stack_Button_Close_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            Windows_Operation_Stack_Menu_Button.Content = "Close";
            Windows_Operation_Stack_Menu_Stack.Visibility = Visibility.Collapsed;
            Windows_Operation_Stack_Move_To_Label.Visibility = Visibility.Collapsed;
            Windows_Operation_Stack_Move_To_Menu_Button.Visibility = Visibility.Collapsed;
            Windows_Operation_Stack_Menu_Stack_Count = 1;
        }

        private void Windows_Operation_Stack_Menu_Stack_Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            Windows_Operation_Stack_Menu_Button.Content = "Restore";
            Windows_Operation_Stack_Menu_Stack.Visibility = Visibility.Collapsed;
            Windows_Operation_Stack_Move_To_Label.Visibility = Visibility.Collapsed;
            Windows_Operation_Stack_Move_To_Menu_Button.Visibility = Visibility.Collapsed;
            Windows_Operation_Stack_Menu_Stack_Count = 1;
        }
        private void Windows_Operation_Stack_Menu_Stack_Button_Move_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            Windows_Operation_Stack_Menu_Button.Content = "Move";
            Windows_Operation_Stack_Menu_Stack.Visibility = Visibility.Collapsed;
            // Move is the only option that needs a direction, so it reveals the Move To label and
            // menu button.
            Windows_Operation_Stack_Move_To_Label.Visibility = Visibility.Visible;
            Windows_Operation_Stack_Move_To_Menu_Button.Visibility = Visibility.Visible;
            Windows_Operation_Stack_Menu_Stack_Count = 1;
        }
        private void Windows_Operation_Stack_Move_To_Menu_Button_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            // Uses its own counter with the same 1 (closed) and 0 (open) rule as the operation
            // dropdown.
            if (Windows_Operation_Stack_Move_To_Menu_Stack_Count == 1)
            {
                Windows_Operation_Stack_Move_To_Menu_Stack.Visibility = Visibility.Visible;
                Windows_Operation_Stack_Move_To_Menu_Stack_Count = 0;
            }
            else
            {
                Windows_Operation_Stack_Move_To_Menu_Stack.Visibility = Visibility.Collapsed;
                Windows_Operation_Stack_Move_To_Menu_Stack_Count = 1;
            }
        }
        private void Windows_Operation_Stack_Move_To_Menu_Stack_Button_Left_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            // Each direction handler records its choice in the Move To button and closes the
            // direction dropdown.
            Windows_Operation_Stack_Move_To_Menu_Button.Content = "Left";
            Windows_Operation_Stack_Move_To_Menu_Stack.Visibility = Visibility.Collapsed;
            Windows_Operation_Stack_Move_To_Menu_Stack_Count = 1;
        }

        private void Windows_Operation_Stack_Move_To_Menu_Stack_Button_Right_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            Windows_Operation_Stack_Move_To_Menu_Button.Content = "Right";
            Windows_Operation_Stack_Move_To_Menu_Stack.Visibility = Visibility.Collapsed;
            // Stores 1 so that the next click on the Move To button opens the direction dropdown
            // again.
            Windows_Operation_Stack_Move_To_Menu_Stack_Count = 1;
        }

        private void Windows_Operation_Stack_Move_To_Menu_Stack_Button_Up_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            Windows_Operation_Stack_Move_To_Menu_Button.Content = "Up";
            Windows_Operation_Stack_Move_To_Menu_Stack.Visibility = Visibility.Collapsed;
            Windows_Operation_Stack_Move_To_Menu_Stack_Count = 1;
        }

        private void Windows_Operation_Stack_Move_To_Menu_Stack_Button_Down_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            Windows_Operation_Stack_Move_To_Menu_Button.Content = "Down";
            Windows_Operation_Stack_Move_To_Menu_Stack.Visibility = Visibility.Collapsed;
            Windows_Operation_Stack_Move_To_Menu_Stack_Count = 1;
        }

        //----------------------------------------------------------------------------------------------

        public void Terminal_Collapse_All()
        {
            // Hides both terminal borders and both terminal stacks, and it does not call
            // Menu_visibility_collapse.
            Open_Terminal_Border.Visibility = Visibility.Collapsed;
            Execute_Command_Border.Visibility = Visibility.Collapsed;
            Open_Terminal_Stack.Visibility = Visibility.Collapsed;
            Execute_Command_Stack.Visibility = Visibility.Collapsed;
        }
        //----------------------------------------------------------------------------------------------

    }

}
