/*
 * Fills the terminal properties panel for a selected action, with one method for open-terminal
 * actions and one for execute-command actions. Each collapses every terminal panel, shows its own
 * border and stack, loads fields from the action's JSON, copies the wait time and next action from
 * action_sucess["next"], then passes the action to Terminal_On_Failure.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Media.Effects;

namespace PeltaRio
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        void Open_Terminal_Properties_Bar(Process current_action)
        {
            this.Terminal_Collapse_All();

            Open_Terminal_Border.Visibility = Visibility.Visible;
            Open_Terminal_Stack.Visibility = Visibility.Visible;

            Terminal_Advance_Wait_Textbox.Text = "0";
            Terminal_Advance_Next_Action_Textbox.Text = "0";

            // The "0" defaults set just before stay visible only if these lookups do not complete.
            Terminal_Advance_Wait_Textbox.Text = current_action.action_sucess["next"]["wait_time"].ToString();
            Terminal_Advance_Next_Action_Textbox.Text = current_action.action_sucess["next"]["next_action"].ToString();

            this.Terminal_On_Failure(current_action);
        }

        void Execute_Command_Properties_Bar(Process current_action)
        {
            this.Terminal_Collapse_All();

            Execute_Command_Border.Visibility = Visibility.Visible;
            Execute_Command_Stack.Visibility = Visibility.Visible;

            Execute_Command_Stack_Action_Textbox.Text = "";
            // The button caption is the action's stored path.
            Windows_Operation_Stack_Menu_Button.Content = current_action.action_data["path"];

            JArray arr = current_action.action_data["cmd"];

            // Index 0 fills the main textbox and later entries get dynamic rows, so ["a","b","c"]
            // shows "a" plus two rows. An empty array leaves the textbox blank.
            for (int i = 0, count = arr.Count(); i < count; i++)
            {
                if (i == 0)
                {
                    Execute_Command_Stack_Action_Textbox.Text = arr[i].ToString();
                }


                if (i > 0) 
                {
                    // The counter is incremented before each row and not reset here, so row
                    // numbers keep rising across calls.
                    Dynamic_button_Execute_Command += 1;
                    Create_Dynamic_Keyboard_Execute_Command_StackPanel(Dynamic_button_Execute_Command, arr[i].ToString());
                }
            }

            Terminal_Advance_Wait_Textbox.Text = "0";
            Terminal_Advance_Next_Action_Textbox.Text = "0";

            Terminal_Advance_Wait_Textbox.Text = current_action.action_sucess["next"]["wait_time"].ToString();
            Terminal_Advance_Next_Action_Textbox.Text = current_action.action_sucess["next"]["next_action"].ToString();

            this.Terminal_On_Failure(current_action);

        }

    }
}
