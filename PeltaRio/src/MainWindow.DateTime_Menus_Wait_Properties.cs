/*
 * Fills and toggles the date-and-time and wait sections of the main window's property panel.
 * DateTime_On_Failure walks a chain of nested "perform" objects in an action's failure JSON. The
 * first link sets the menu header and value box. Each later link adds a numbered row through
 * Create_Dynamic_On_Failure_StackPanel, counted in the shared Dynamic_On_Failure field. Click
 * handlers call Menu_visibility_collapse and then toggle one panel, and the option handlers write
 * the chosen label onto DateTime_Stack_Button. Wait_Properties_Bar shows the plain wait panel,
 * copies the action's time and next-step values, and ends by calling Wait_On_Failure.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json.Linq;

namespace PeltaRio
{
    public partial class MainWindow : Window
    {
        // Date and Time
        private void DateTime_On_Failure(Process current_action)
        {
            // Resets the header, value and row counter, so nothing from a previously shown action
            // lingers and dynamic rows are numbered again from 1.
            DateTime_On_Failure_Menu_Select.Header = "Select";
            DateTime_On_Failure_Value.Text = "";
            Dynamic_On_Failure = 0;

            if (current_action.action_failure != null)
            {
                int action = 0;
                // Starts at the "perform" object of the first "error_handle" entry's "do"; every
                // later link is the "perform" nested inside the current link's "params".
                JObject param = (JObject)current_action.action_failure["error_handle"][0]["do"]["perform"];

                // The loop has no condition and ends only through a caught exception. For example,
                // a chain of three performs sets the header and value from the first, adds rows 1
                // and 2 from the next two, and breaks on the fourth pass when param is null.
                while (true)
                {
                    if (action == 0)
                    {
                        try
                        {
                            // The result is discarded; the call throws when param is null, which
                            // ends the chain.
                            param.ContainsKey("params");
                            // A type not matched here leaves the header at "Select", although the
                            // value is still copied.
                            if ((param["type"]).ToString() == "next_action") { DateTime_On_Failure_Menu_Select.Header = "Next Action"; } else if ((param["type"]).ToString() == "wait_time") { DateTime_On_Failure_Menu_Select.Header = "Wait Time"; } else if ((param["type"]).ToString() == "retry") { DateTime_On_Failure_Menu_Select.Header = "Retry"; } else if ((param["type"]).ToString() == "search_on_windows") { DateTime_On_Failure_Menu_Select.Header = "Search on Windows"; } else if ((param["type"]).ToString() == "message_box") { DateTime_On_Failure_Menu_Select.Header = "Message Box"; }

                            JObject params_data = (JObject)param["params"];
                            DateTime_On_Failure_Value.Text = (params_data["value"]).ToString();
                            // Cleared before the lookup, so a link without a "perform" key ends
                            // the walk on the next pass.
                            param = null;

                            if (params_data.ContainsKey("perform"))
                            {
                                param = (JObject)params_data["perform"];
                            }
                        }
                        catch (Exception) { break; }
                    }
                    else if (action > 0)
                    {
                        try
                        {
                            param.ContainsKey("params");

                            JObject params_data = (JObject)param["params"];

                            // Incremented before the row is built, so the first extra link is
                            // passed as 1 along with the whole JSON link.
                            Dynamic_On_Failure++;
                            Create_Dynamic_On_Failure_StackPanel(Dynamic_On_Failure, DateTime_On_Failure_Stack, param);
                            param = null;

                            if (params_data.ContainsKey("perform"))
                            {
                                param = (JObject)params_data["perform"];
                            }
                        }
                        catch (Exception) { break; }
                    }
                    action++;
                }
            }
        }

        private void DateTime_Button_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();

            // Compares IsVisible as the string "True"; a panel that is hidden because its parent
            // is hidden reads as not visible and is set to Visible. The three handlers below
            // follow the same toggle.
            if (DateTime_Stack.IsVisible.ToString() != "True")
            {
                DateTime_Stack.Visibility = Visibility.Visible;
            }
            else { DateTime_Stack.Visibility = Visibility.Collapsed; }
        }

        private void DateTime_Advance_Button_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();

            if (DateTime_Advance_Stack.IsVisible.ToString() != "True")
            {
                DateTime_Advance_Stack.Visibility = Visibility.Visible;
            }
            else { DateTime_Advance_Stack.Visibility = Visibility.Collapsed; }
        }

        private void DateTime_On_Failure_Button_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();

            if (DateTime_On_Failure_Stack.IsVisible.ToString() != "True")
            {
                DateTime_On_Failure_Stack.Visibility = Visibility.Visible;
            }
            else { DateTime_On_Failure_Stack.Visibility = Visibility.Collapsed; }
        }

        private void DateTime_Stack_Button_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();

            if (DateTime_Stack_Button_Stack.IsVisible.ToString() != "True")
            {
                DateTime_Stack_Button_Stack.Visibility = Visibility.Visible;
            }
            else { DateTime_Stack_Button_Stack.Visibility = Visibility.Collapsed; }
        }

        /// <summary>
        /// Each option handler puts the option's text on the selector button and closes the option
        /// list, so the button's content records the chosen date or time format.
        /// </summary>
        private void DateTime_Stack_Button_Stack_Date_Click(object sender, RoutedEventArgs e) { Menu_visibility_collapse(); DateTime_Stack_Button.Content = "Date"; DateTime_Stack_Button_Stack.Visibility = Visibility.Collapsed; }
        private void DateTime_Stack_Button_Stack_Time_Click(object sender, RoutedEventArgs e) { Menu_visibility_collapse(); DateTime_Stack_Button.Content = "Time"; DateTime_Stack_Button_Stack.Visibility = Visibility.Collapsed; }
        private void DateTime_Stack_Button_Stack_DateTime_Click(object sender, RoutedEventArgs e) { Menu_visibility_collapse(); DateTime_Stack_Button.Content = "DateTime"; DateTime_Stack_Button_Stack.Visibility = Visibility.Collapsed; }
        private void DateTime_Stack_Button_Stack_CompleteDateTime_Click(object sender, RoutedEventArgs e) { Menu_visibility_collapse(); DateTime_Stack_Button.Content = "Complete DateTime"; DateTime_Stack_Button_Stack.Visibility = Visibility.Collapsed; }
        private void DateTime_Stack_Button_Stack_Day_Click(object sender, RoutedEventArgs e) { Menu_visibility_collapse(); DateTime_Stack_Button.Content = "Day"; DateTime_Stack_Button_Stack.Visibility = Visibility.Collapsed; }
        private void DateTime_Stack_Button_Stack_Year_Click(object sender, RoutedEventArgs e) { Menu_visibility_collapse(); DateTime_Stack_Button.Content = "Year"; DateTime_Stack_Button_Stack.Visibility = Visibility.Collapsed; }
        private void DateTime_Stack_Button_Stack_Month_Click(object sender, RoutedEventArgs e) { Menu_visibility_collapse(); DateTime_Stack_Button.Content = "Month"; DateTime_Stack_Button_Stack.Visibility = Visibility.Collapsed; }
        private void DateTime_Stack_Button_Stack_TimeStamp_Click(object sender, RoutedEventArgs e) { Menu_visibility_collapse(); DateTime_Stack_Button.Content = "TimeStamp"; DateTime_Stack_Button_Stack.Visibility = Visibility.Collapsed; }

        // Wait
        public void Wait_Collapse_All()
        {
            // Hides both wait variants, borders and stacks, so the caller can show exactly one of
            // them.
            Wait_wait_Border.Visibility = Visibility.Collapsed;
            Wait_for_image_Border.Visibility = Visibility.Collapsed;

            WaitWait_Stack.Visibility = Visibility.Collapsed;
            WaitForImage_Stack.Visibility = Visibility.Collapsed;
        }

        private void Wait_Properties_Bar(Process current_action)
        {
            Wait_Collapse_All();

            Wait_wait_Border.Visibility = Visibility.Visible;

            WaitWait_Stack.Visibility = Visibility.Visible;
            Wait_Button.Content = " Wait";
            // The "time" entry is assigned to Text directly, without conversion.
            WaitWait_Stack_Textbox.Text = current_action.action_data["time"];

            // Both boxes are first set to "0"; if either lookup below throws, the box that was not
            // reached keeps "0".
            Wait_Advance_Wait_Textbox.Text = "0";
            Wait_Advance_Next_Action_Textbox.Text = "0";
            Wait_Advance_Wait_Textbox.Text = current_action.action_sucess["next"]["wait_time"].ToString();
            Wait_Advance_Next_Action_Textbox.Text = current_action.action_sucess["next"]["next_action"].ToString();

            // Fills the on-failure section last, after the success values.
            Wait_On_Failure(current_action);
        }
    }
}
