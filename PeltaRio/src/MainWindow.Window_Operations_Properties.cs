/*
 * Fills the window-operation properties panel from one action. It first collapses the other
 * application panels and shows the operation border and stack. It then sets the operation button
 * caption from the action's "action_type", showing the move-to label and button only for "move"
 * and captioning that button from "side". It then copies the success branch's wait time and next
 * action into the advanced text boxes. Failure-side settings are handed to Appliaction_On_Failure
 * last.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using System.Windows.Interop;
using Timer = System.Timers.Timer;
using Hardcodet.Wpf.TaskbarNotification;
using System.Windows.Threading;
using System.Security.Cryptography;
using MsgBox;

namespace PeltaRio
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Expects an action whose action_data holds "action_type" and, for moves, "side", and
        /// whose action_sucess holds a "next" entry with "wait_time" and "next_action".
        /// </summary>
        private void Window_Operations_Properties_Bar(Process current_action)
        {
            // Runs before any visibility is set here, so the border, stack and move-to settings
            // made below are applied after it.
            Application_Collapse_All();
            Windows_Operation_Border.Visibility = Visibility.Visible;
            Windows_Operation_Stack.Visibility = Visibility.Visible;
            // Dynamically represent action type
            Windows_Operation_Stack_Menu_Button.Content = current_action.action_data["path"];
            // Matching is exact and case-sensitive, so a value such as "Move" falls through to the
            // final else and shows "Select" with the move-to controls hidden.
            if (current_action.action_data["action_type"].ToString() == "move")
            {
                Windows_Operation_Stack_Menu_Button.Content = "Move";
                Windows_Operation_Stack_Move_To_Label.Visibility = Visibility.Visible;
                Windows_Operation_Stack_Move_To_Menu_Button.Visibility = Visibility.Visible;
                // Only "left", "right", "up" and "down" get their own caption; any other side,
                // including an empty one, shows "Select" while the move-to controls stay visible.
                if(current_action.action_data["side"].ToString() == "left")
                {
                    Windows_Operation_Stack_Move_To_Menu_Button.Content = "Left";
                }
                else if (current_action.action_data["side"].ToString() == "right")
                {
                    Windows_Operation_Stack_Move_To_Menu_Button.Content = "Right";
                }
                else if (current_action.action_data["side"].ToString() == "up")
                {
                    Windows_Operation_Stack_Move_To_Menu_Button.Content = "Up";
                }
                else if (current_action.action_data["side"].ToString() == "down")
                {
                    Windows_Operation_Stack_Move_To_Menu_Button.Content = "Down";
                }
                else
                {
                    Windows_Operation_Stack_Move_To_Menu_Button.Content = "Select";
                }
            }
            else if (current_action.action_data["action_type"].ToString() == "minimize")
            {
                Windows_Operation_Stack_Menu_Button.Content = "Minimize";
                // Hidden rather than Collapsed keeps the space these controls take in the layout,
                // so the rest of the stack does not shift between action types.
                Windows_Operation_Stack_Move_To_Label.Visibility = Visibility.Hidden;
                Windows_Operation_Stack_Move_To_Menu_Button.Visibility = Visibility.Hidden;
            }
            else if (current_action.action_data["action_type"].ToString() == "maximize")
            {
                Windows_Operation_Stack_Menu_Button.Content = "Maximize";
                Windows_Operation_Stack_Move_To_Label.Visibility = Visibility.Hidden;
                Windows_Operation_Stack_Move_To_Menu_Button.Visibility = Visibility.Hidden;
            }
            else if (current_action.action_data["action_type"].ToString() == "close")
            {
                Windows_Operation_Stack_Menu_Button.Content = "Close";
                Windows_Operation_Stack_Move_To_Label.Visibility = Visibility.Hidden;
                Windows_Operation_Stack_Move_To_Menu_Button.Visibility = Visibility.Hidden;
            }
            else if (current_action.action_data["action_type"].ToString() == "restore")
            {
                Windows_Operation_Stack_Menu_Button.Content = "Restore";
                Windows_Operation_Stack_Move_To_Label.Visibility = Visibility.Hidden;
                Windows_Operation_Stack_Move_To_Menu_Button.Visibility = Visibility.Hidden;
            }
            else
            {
                Windows_Operation_Stack_Menu_Button.Content = "Select";
                Windows_Operation_Stack_Move_To_Label.Visibility = Visibility.Hidden;
                Windows_Operation_Stack_Move_To_Menu_Button.Visibility = Visibility.Hidden;
            }
            // Dynamically represent action properties
            Application_Advance_Wait_Textbox.Text = "0";
            // The reset only matters if the next reads throw, because the values read there
            // replace the "0"s.
            Application_Advance_Next_Action_Textbox.Text = "0";
            // Both values are read from the nested "next" entry of the success data, not from
            // action_data.
            Application_Advance_Wait_Textbox.Text = current_action.action_sucess["next"]["wait_time"].ToString();
            Application_Advance_Next_Action_Textbox.Text = current_action.action_sucess["next"]["next_action"].ToString();
            // Called only after the success-side boxes are filled, so failure handling runs on the
            // same action once its success properties are shown.
            Appliaction_On_Failure(current_action);
        }
    }
}
