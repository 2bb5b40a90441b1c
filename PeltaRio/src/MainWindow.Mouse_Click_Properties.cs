/*
 * Fills the mouse-click properties panel from one stored action. It reads the action's target,
 * button and type entries and shows the matching labels and input boxes. It then copies the
 * success wait time and next-action number, and passes the action on to Mouse_On_Failure. Each
 * entry is compared against a fixed set of strings, and any value outside that set leaves the
 * related button reading "Select".
 */
using Hardcodet.Wpf.TaskbarNotification;
using MouseKeyboardLibrary;
using MsgBox;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Dynamic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using MessageBox = System.Windows.MessageBox;

namespace PeltaRio
{
    public partial class MainWindow : Window
    {

        /// <summary>
        /// Expects action_data to hold target, button and type entries, and action_sucess to hold a
        /// next entry with wait_time and next_action. The image branch also reads path, and both
        /// the image and position branches read x_loc and y_loc.
        /// </summary>
        private void Mouse_Click_Properties_Bar(Process current_action)
        {
            // Called before the visibility settings below, so this panel's Visible state is
            // applied after the collapse step.
            Mouse_Collapse_All();
            Mouse_Click_Border.Visibility = Visibility.Visible;
            Mouse_Click_Stack.Visibility = Visibility.Visible;


            // Coordinates are cleared first because the Select branch writes no new values, so a
            // previously displayed action's numbers would otherwise remain.
            Mouse_Click_Stack_Details_Stack_Coordinates_xloc_Textbox.Text = "";
            Mouse_Click_Stack_Details_Stack_Coordinates_yloc_Textbox.Text = "";

            //Whether an image or position is the type of click
            if (current_action.action_data["target"].ToString() == "image")
            {
                // An image target shows the path row as well as the coordinates; for example,
                // target "image" displays Image with path, x_loc and y_loc all filled in.
                Mouse_Click_Stack_Menu_Button.Content = "Image";

                Mouse_Click_Stack_Details_Stack_Path_Label.Visibility = Visibility.Visible;
                Mouse_Click_Stack_Details_Stack_Path_Textbox.Visibility = Visibility.Visible;
                Mouse_Click_Stack_Details_Stack.Visibility = Visibility.Visible;

                Mouse_Click_Stack_Details_Stack_Path_Textbox.Text = current_action.action_data["path"];
                Mouse_Click_Stack_Details_Stack_Coordinates_xloc_Textbox.Text = current_action.action_data["x_loc"];
                Mouse_Click_Stack_Details_Stack_Coordinates_yloc_Textbox.Text = current_action.action_data["y_loc"];
            }
            else if(current_action.action_data["target"].ToString() == "position")
            {
                Mouse_Click_Stack_Menu_Button.Content = "Position";

                Mouse_Click_Stack_Details_Stack.Visibility = Visibility.Visible;
                // A position click has no image, so the path row is hidden while the coordinate
                // boxes stay visible.
                Mouse_Click_Stack_Details_Stack_Path_Label.Visibility = Visibility.Collapsed;
                Mouse_Click_Stack_Details_Stack_Path_Textbox.Visibility = Visibility.Collapsed;

                Mouse_Click_Stack_Details_Stack_Coordinates_xloc_Textbox.Text = current_action.action_data["x_loc"];
                Mouse_Click_Stack_Details_Stack_Coordinates_yloc_Textbox.Text = current_action.action_data["y_loc"];
            }
            else
            {
                Mouse_Click_Stack_Menu_Button.Content = "Select";
                // An unrecognised target hides the whole details stack, coordinates included.
                Mouse_Click_Stack_Details_Stack.Visibility = Visibility.Collapsed;
            }




            //Which button to click
            if (current_action.action_data["button"].ToString() == "left_button")
            {
                // Stored button names map to display labels; for example, right_button shows
                // Right, and any other value shows Select.
                Mouse_Click_Stack_Details_Stack_ButtonClick_Button.Content = "Left";
            }
            else if (current_action.action_data["button"].ToString() == "right_button")
            {
                Mouse_Click_Stack_Details_Stack_ButtonClick_Button.Content = "Right";
            }
            else if (current_action.action_data["button"].ToString() == "middle_button")
            {
                Mouse_Click_Stack_Details_Stack_ButtonClick_Button.Content = "Middle";
            }
            else if (current_action.action_data["button"].ToString() == "up_button")
            {
                Mouse_Click_Stack_Details_Stack_ButtonClick_Button.Content = "Up";
            }
            else
            {
                Mouse_Click_Stack_Details_Stack_ButtonClick_Button.Content = "Select";
            }





            // The click type maps the same way; for example, hold_down displays Hold Down.
            if (current_action.action_data["type"].ToString() == "single_click")
            {
                Mouse_Click_Stack_Details_Stack_ButtonType_Button.Content = "Single";
            }
            else if (current_action.action_data["type"].ToString() == "double_click")
            {
                Mouse_Click_Stack_Details_Stack_ButtonType_Button.Content = "Double";
            }
            else if (current_action.action_data["type"].ToString() == "triple_click")
            {
                Mouse_Click_Stack_Details_Stack_ButtonType_Button.Content = "Triple";
            }
            else if (current_action.action_data["type"].ToString() == "hold_down")
            {
                Mouse_Click_Stack_Details_Stack_ButtonType_Button.Content = "Hold Down";
            }
            else if (current_action.action_data["type"].ToString() == "release")
            {
                Mouse_Click_Stack_Details_Stack_ButtonType_Button.Content = "Release";
            }
            else
            {
                Mouse_Click_Stack_Details_Stack_ButtonType_Button.Content = "Select";
            }

            Click_Position_Wait_Time.Text = "0";
            Click_Position_Next_Action.Text = "0";


            // Success settings sit under a nested next entry, and both values are shown through
            // ToString, replacing the zero defaults set just above.
            Click_Position_Wait_Time.Text = current_action.action_sucess["next"]["wait_time"].ToString();
            Click_Position_Next_Action.Text = current_action.action_sucess["next"]["next_action"].ToString();



            // Runs last with the same action, after every success field has been filled.
            Mouse_On_Failure(current_action);
        }
    }
}
