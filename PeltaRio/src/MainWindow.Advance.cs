/*
 * Copies the follow-up settings a user typed into the window onto the step held in Last_Process.
 * Advance picks the pair of text boxes that belongs to the step's action_name. It then writes the
 * parsed wait time and the next action text into the step's action_sucess.next map, under the keys
 * "wait_time" and "next_action".
 */
using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Hardcodet.Wpf.TaskbarNotification;
using MouseKeyboardLibrary;
using MsgBox;
using Ikc5.TypeLibrary;
using System.Drawing.Imaging;

namespace PeltaRio
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// At most one branch runs, because each compares action_name for equality with a different
        /// literal. If the name matches none of them, the next map is left untouched.
        /// </summary>
        private void Advance()
        {
            // Starts at 0, so any branch whose text box does not hold a whole number stores 0
            // instead.
            int wait_time = 0;
            if (Last_Process.action_name == "keyboard")
            {
                // int.Parse throws on empty text, non-digits or values outside the int range. For
                // example, "abc" or "3000000000" falls to the catch and gives 0, while "-5" parses
                // and is stored as -5.
                try
                {
                    wait_time = int.Parse(Keyboard_Advance_Wait_Time.Text.ToString());
                }
                catch
                {
                    wait_time = 0;
                }
                Last_Process.action_sucess.next["wait_time"] = wait_time;
                // The next action is copied as raw text, and an empty box stores an empty string.
                Last_Process.action_sucess.next["next_action"] = Keyboard_Advance_Next_Action.Text;
            }
            if (Last_Process.action_name == "mouse_event")
            {
                try
                {
                    wait_time = int.Parse(Click_Position_Wait_Time.Text.ToString());
                }
                catch
                {
                    wait_time = 0;
                }
                Last_Process.action_sucess.next["wait_time"] = wait_time;
                Last_Process.action_sucess.next["next_action"] = Click_Position_Next_Action.Text;
            }
            if (Last_Process.action_name == "datetime")
            {
                try
                {
                    wait_time = int.Parse(DateTime_Advance_Wait_Textbox.Text.ToString());
                }
                catch
                {
                    wait_time = 0;
                }
                Last_Process.action_sucess.next["wait_time"] = wait_time;
                Last_Process.action_sucess.next["next_action"] = DateTime_Advance_Next_Action_Textbox.Text;
            }
            if (Last_Process.action_name == "application")
            {
                try
                {
                    wait_time = int.Parse(Application_Advance_Wait_Textbox.Text.ToString());
                }
                catch
                {
                    wait_time = 0;
                }
                Last_Process.action_sucess.next["wait_time"] = wait_time;
                Last_Process.action_sucess.next["next_action"] = Application_Advance_Next_Action_Textbox.Text;
            }
            if (Last_Process.action_name == "terminal")
            {
                try
                {
                    wait_time = int.Parse(Terminal_Advance_Wait_Textbox.Text.ToString());
                }
                catch
                {
                    wait_time = 0;
                }
                Last_Process.action_sucess.next["wait_time"] = wait_time;
                Last_Process.action_sucess.next["next_action"] = Terminal_Advance_Next_Action_Textbox.Text;
            }
            if (Last_Process.action_name == "wait")
            {
                try
                {
                    wait_time = int.Parse(Wait_Advance_Wait_Textbox.Text.ToString());
                }
                catch
                {
                    wait_time = 0;
                }
                Last_Process.action_sucess.next["wait_time"] = wait_time;
                Last_Process.action_sucess.next["next_action"] = Wait_Advance_Next_Action_Textbox.Text;
            }
            if (Last_Process.action_name == "mail")
            {
                Last_Process.action_sucess.next["wait_time"] = wait_time;
            }


        }

    }
}
