/*
 * Fills the main window's date/time properties panel from one process action: it shows the panel,
 * labels the type button from the action's "type" value, loads the success branch's wait time and
 * next action, then passes the same action to DateTime_On_Failure for the failure settings.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace PeltaRio

{
    public partial class MainWindow : Window
    {
        private void DateTime_Properties_Bar(Process current_action)
        {
            DateTime_Border.Visibility = System.Windows.Visibility.Visible;
            DateTime_Stack.Visibility = System.Windows.Visibility.Visible;

            // Each branch compares the "type" value against one fixed string, so "time" labels the
            // button "Time".
            if (current_action.action_data["type"].ToString() == "date")
            {
                DateTime_Stack_Button.Content = "Date";
            }
            else if (current_action.action_data["type"].ToString() == "time")
            {
                DateTime_Stack_Button.Content = "Time";
            }
            else if (current_action.action_data["type"].ToString() == "datetime")
            {
                DateTime_Stack_Button.Content = "DateTime";
            }
            else if (current_action.action_data["type"].ToString() == "complete_datetime")
            {
                DateTime_Stack_Button.Content = "Complete DateTime";
            }
            else if (current_action.action_data["type"].ToString() == "day")
            {
                DateTime_Stack_Button.Content = "Day";
            }
            else if (current_action.action_data["type"].ToString() == "year")
            {
                DateTime_Stack_Button.Content = "Year";
            }
            else if (current_action.action_data["type"].ToString() == "month")
            {
                DateTime_Stack_Button.Content = "Month";
            }
            else if (current_action.action_data["type"].ToString() == "timestamp")
            {
                DateTime_Stack_Button.Content = "TimeStamp";
            }
            else
            {
                // Any other "type" value falls through to "Select".
                DateTime_Stack_Button.Content = "Select";
            }

            // Both boxes are reset to "0" before reading, so if either lookup below throws, they
            // show 0 rather than the previously shown action's values.
            DateTime_Advance_Wait_Textbox.Text = "0";
            DateTime_Advance_Next_Action_Textbox.Text = "0";

            // Both values come from the nested "next" entry of action_sucess.
            DateTime_Advance_Wait_Textbox.Text = current_action.action_sucess["next"]["wait_time"].ToString();
            DateTime_Advance_Next_Action_Textbox.Text = current_action.action_sucess["next"]["next_action"].ToString();

            DateTime_On_Failure(current_action);
        }
    }
}
