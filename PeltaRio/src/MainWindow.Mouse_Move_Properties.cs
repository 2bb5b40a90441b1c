/*
 * Fills the mouse-move properties panel of the main window from one action's stored data. It hides
 * the other panels, clears the old field values, and shows or hides the path and coordinate fields
 * according to the action's target. Then it copies the success-branch wait time and next action
 * into their boxes and passes the same action to Mouse_On_Failure.
 */
using System.Windows;
using Forms = System.Windows.Forms;
using System.Windows.Input;
using System.Media;
using System.Windows.Controls;
using System.Diagnostics;
using MsgBox;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Linq;
using System.Windows.Threading;
using Hardcodet.Wpf.TaskbarNotification;
using MouseKeyboardLibrary;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using System.Dynamic;
using System.Windows.Media.Effects;
using Microsoft.Win32;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using Mouse = System.Windows.Input.Mouse;
using Point = System.Windows.Point;
using Size = System.Windows.Size;
using MouseEventHandler = System.Windows.Input.MouseEventHandler;
using System.Reflection;



namespace PeltaRio
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Expects action_data to hold a "target" entry and action_sucess to hold a "next" object
        /// with "wait_time" and "next_action", since all of these are read without checks.
        /// </summary>
        private void Mouse_Move_Properties_Bar(Process current_action)
        {   
            //Reset params...
            Mouse_Collapse_All();
            Mouse_Move_Border.Visibility = Visibility.Visible;
            Mouse_Move_Stack.Visibility = Visibility.Visible;

            // Cleared first so values from the last action shown do not carry over; for a
            // "position" target the path box stays empty.
            Mouse_Move_Stack_Details_Stack_Path_Textbox.Text = "";
            Mouse_Move_Stack_Details_Stack_Coordinates_xloc_Textbox.Text = "";
            Mouse_Move_Stack_Details_Stack_Coordinates_yloc_Textbox.Text = "";

            // "image" shows the path and coordinates, "position" shows only the coordinates, and
            // any other target shows "Select" with the details collapsed.
            if (current_action.action_data["target"].ToString() == "image")
            {
                Mouse_Move_Stack_Menu_Button.Content = "Image";
                Mouse_Move_Stack_Details_Stack_Path_Label.Visibility = Visibility.Visible;
                Mouse_Move_Stack_Details_Stack_Path_Textbox.Visibility = Visibility.Visible;
                Mouse_Move_Stack_Details_Stack.Visibility = Visibility.Visible;

                Mouse_Move_Stack_Details_Stack_Path_Textbox.Text = (string)current_action.action_data["path"];
                Mouse_Move_Stack_Details_Stack_Coordinates_xloc_Textbox.Text = (string)current_action.action_data["x_loc"];
                Mouse_Move_Stack_Details_Stack_Coordinates_yloc_Textbox.Text = (string)current_action.action_data["y_loc"];
            }
            else if (current_action.action_data["target"].ToString() == "position")
            {
                Mouse_Move_Stack_Menu_Button.Content = "Position";
                Mouse_Move_Stack_Details_Stack_Path_Label.Visibility = Visibility.Collapsed;
                Mouse_Move_Stack_Details_Stack_Path_Textbox.Visibility = Visibility.Collapsed;
                Mouse_Move_Stack_Details_Stack.Visibility = Visibility.Visible;

                Mouse_Move_Stack_Details_Stack_Coordinates_xloc_Textbox.Text = (string)current_action.action_data["x_loc"];
                Mouse_Move_Stack_Details_Stack_Coordinates_yloc_Textbox.Text = (string)current_action.action_data["y_loc"];
            }
            else
            {
                Mouse_Move_Stack_Menu_Button.Content = "Select";
                // The coordinate boxes keep the empty text set above, since this branch reads no
                // coordinates.
                Mouse_Move_Stack_Details_Stack.Visibility = Visibility.Collapsed;
            }
            Click_Position_Wait_Time.Text = "0";
            Click_Position_Next_Action.Text = "0";
            // These lookups run for every target, including the "Select" case.
            Click_Position_Wait_Time.Text = (string)current_action.action_sucess["next"]["wait_time"].ToString();
            Click_Position_Next_Action.Text = (string)current_action.action_sucess["next"]["next_action"].ToString();

            // Runs after the success fields are set, with the same action, to fill the failure
            // part of the panel.
            Mouse_On_Failure(current_action);
        }
    }
}
