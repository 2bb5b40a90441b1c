/*
 * Loads one mouse-drag action into the properties panel of the main window. The panel is reset
 * first, and then the action's JSON target chooses which fields are shown. Start and end
 * coordinates (and image paths for the image target) are copied into text boxes. The success wait
 * time and next action are filled in after that, and the same action is then passed on to
 * Mouse_On_Failure.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Security.Permissions;
using System.Drawing;
using Application = System.Windows.Application;
using MsgBox;
using MouseKeyboardLibrary;
using Microsoft.Win32;
using Forms = System.Windows.Forms;
using System.Drawing.Imaging;


namespace PeltaRio {
    public partial class MainWindow : Window {

        /// <summary>
        /// Reads start values from index 0 and end values from index 1 of the x_loc, y_loc and path
        /// arrays, so each array needs at least two entries whenever a branch reads it.
        /// </summary>
        private void Mouse_Drag_Properties_Bar(Process current_action) {
            // Runs before the drag border and stack are made visible, so those two are shown even
            // after the collapse.
            Mouse_Collapse_All();
            Mouse_Drag_Border.Visibility = Visibility.Visible;
            Mouse_Drag_Stack.Visibility = Visibility.Visible;
            // All six text boxes are cleared up front, so a branch that does not write a box
            // leaves it empty instead of keeping the previous action's values.
            Mouse_Drag_Stack_Details_Stack_From_Path_Textbox.Text = "";
            Mouse_Drag_Stack_Details_Stack_To_Path_Textbox.Text = "";
            Mouse_Drag_Stack_Details_Stack_From_Coordinates_xloc_Textbox.Text = "";
            Mouse_Drag_Stack_Details_Stack_From_Coordinates_yloc_Textbox.Text = "";
            Mouse_Drag_Stack_Details_Stack_To_Coordinates_xloc_Textbox.Text = "";
            Mouse_Drag_Stack_Details_Stack_To_Coordinates_yloc_Textbox.Text = "";

            JArray action_data_x_value = current_action.action_data["x_loc"];
            JArray action_data_y_value = current_action.action_data["y_loc"];
            // The path array is looked up for every target, even though only the image branch
            // reads it.
            JArray action_data_img_value = current_action.action_data["path"];

            // This is an exact, case-sensitive string match, so a value like "Image" falls through
            // to the final else branch.
            if (current_action.action_data["target"].ToString() == "image") {
                Mouse_Drag_Stack_Menu_Button.Content = "Image";
                Mouse_Drag_Stack_Details_Stack_From_Path_Label.Visibility = Visibility.Visible;
                Mouse_Drag_Stack_Details_Stack_From_Path_Textbox.Visibility = Visibility.Visible;
                Mouse_Drag_Stack_Details_Stack_To_Path_Label.Visibility = Visibility.Visible;
                Mouse_Drag_Stack_Details_Stack_To_Path_Textbox.Visibility = Visibility.Visible;

                Mouse_Drag_Stack_Details_Stack.Visibility = Visibility.Visible;
                Mouse_Drag_Stack_Details_Stack_From_Path_Textbox.Text = action_data_img_value[0].ToString();
                Mouse_Drag_Stack_Details_Stack_To_Path_Textbox.Text = action_data_img_value[1].ToString();
                Mouse_Drag_Stack_Details_Stack_From_Coordinates_xloc_Textbox.Text = action_data_x_value[0].ToString();
                Mouse_Drag_Stack_Details_Stack_From_Coordinates_yloc_Textbox.Text = action_data_y_value[0].ToString();
                Mouse_Drag_Stack_Details_Stack_To_Coordinates_xloc_Textbox.Text = action_data_x_value[1].ToString();
                Mouse_Drag_Stack_Details_Stack_To_Coordinates_yloc_Textbox.Text = action_data_y_value[1].ToString();
            } else if (current_action.action_data["target"].ToString() == "position") {
                Mouse_Drag_Stack_Menu_Button.Content = "Position";
                Mouse_Drag_Stack_Details_Stack_From_Path_Label.Visibility = Visibility.Collapsed;
                Mouse_Drag_Stack_Details_Stack_From_Path_Textbox.Visibility = Visibility.Collapsed;
                Mouse_Drag_Stack_Details_Stack_To_Path_Label.Visibility = Visibility.Collapsed;
                Mouse_Drag_Stack_Details_Stack_To_Path_Textbox.Visibility = Visibility.Collapsed;

                Mouse_Drag_Stack_Details_Stack.Visibility = Visibility.Visible;
                Mouse_Drag_Stack_Details_Stack_From_Coordinates_xloc_Textbox.Text = action_data_x_value[0].ToString();
                Mouse_Drag_Stack_Details_Stack_From_Coordinates_yloc_Textbox.Text = action_data_y_value[0].ToString();
                Mouse_Drag_Stack_Details_Stack_To_Coordinates_xloc_Textbox.Text = action_data_x_value[1].ToString();
                Mouse_Drag_Stack_Details_Stack_To_Coordinates_yloc_Textbox.Text = action_data_y_value[1].ToString();
            } else {
                Mouse_Drag_Stack_Menu_Button.Content = "Select";
                Mouse_Drag_Stack_Details_Stack.Visibility = Visibility.Collapsed;
            }
            // If either lookup below throws, these boxes keep "0", because the exception leaves
            // before they are overwritten.
            Click_Position_Wait_Time.Text = "0";
            Click_Position_Next_Action.Text = "0";
            Click_Position_Wait_Time.Text = current_action.action_sucess["next"]["wait_time"].ToString();
            Click_Position_Next_Action.Text = current_action.action_sucess["next"]["next_action"].ToString();
            // This runs last, after the success fields have been filled from the same action.
            Mouse_On_Failure(current_action);
        }
    }
}
