/*
 * Fills the mouse-scroll properties panel of the main window from one stored action. It hides the
 * other mouse panels and shows the scroll panel. It clears the coordinate and line fields, then
 * picks which detail controls to show from the action's "target" entry: "image", "position" or
 * anything else. It then sets the direction button from "scroll_dir", copies the wait time and
 * next action from the success data, and finally passes the action to Mouse_On_Failure.
 */
using Ikc5.TypeLibrary;
using System.Diagnostics;
using System.Drawing;
using System.Windows;
using System.Windows.Media;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Microsoft.CSharp.RuntimeBinder;
using MouseKeyboardLibrary;
using SysCap = System.Drawing.Point;
using NumCap = System.Windows.Point;
using Win_clip = System.Windows.Clipboard;
using Win_Cursor = System.Windows.Input.Cursor;
using Win_Cursors = System.Windows.Input.Cursors;

namespace PeltaRio
{
    /// <summary>
    /// Interakční logika pro MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        //==============================================================================================
        //==============================================================================================
        //============================================== SET MOUSE PROPERTIES ============================
        //==============================================================================================
        //==============================================================================================

        private void Mouse_Scroll_Properties_Bar(Process current_action)
        {
            // Collapsing everything first and then making the scroll border and stack visible
            // leaves only this panel showing.
            Mouse_Collapse_All();
            Mouse_Scroll_Border.Visibility = Visibility.Visible;
            Mouse_Scoll_Stack.Visibility = Visibility.Visible;

            // These fields are cleared so that values from a previously shown action do not linger
            // when the target matches neither branch that refills them.
            Mouse_Scoll_Stack_Details_Stack_Coordinates_xloc_Textbox.Text = "";
            Mouse_Scoll_Stack_Details_Stack_Coordinates_yloc_Textbox.Text = "";
            Mouse_Scroll_Stack_Details_Stack_ScrollLines_Textbox.Text = "";

            // The string == comparison is ordinal and case-sensitive, so a target of "Image" does
            // not match here and falls through to the "Select" branch.
            if ((current_action.action_data["target"]).ToString() == "image")
            {
                    Mouse_Scoll_Stack_Menu_Button.Content = "Image";
                    Mouse_Scoll_Stack_Details_Stack_Path_Label.Visibility = Visibility.Visible;
                    Mouse_Scoll_Stack_Details_Stack_Path_Textbox.Visibility = Visibility.Visible;
                    Mouse_Scoll_Stack_Details_Stack.Visibility = Visibility.Visible;

                    // The image target is the only case that fills the path box, and it also makes
                    // the path label and box visible.
                    Mouse_Scoll_Stack_Details_Stack_Path_Textbox.Text = current_action.action_data["path"];
                    Mouse_Scoll_Stack_Details_Stack_Coordinates_xloc_Textbox.Text = current_action.action_data["x_loc"];
                    Mouse_Scoll_Stack_Details_Stack_Coordinates_yloc_Textbox.Text = current_action.action_data["y_loc"];
                    Mouse_Scroll_Stack_Details_Stack_ScrollLines_Textbox.Text = current_action.action_data["lines"];
            }
            else
            {
                    // A position target reuses the same coordinate and line fields but collapses
                    // the path controls, so an earlier image action's path box stays hidden.
                    if ((current_action.action_data["target"]).ToString() == "position")
                    {
                        Mouse_Scoll_Stack_Menu_Button.Content = "Position";
                        Mouse_Scoll_Stack_Details_Stack.Visibility = Visibility.Visible;
                        Mouse_Scoll_Stack_Details_Stack_Path_Label.Visibility = Visibility.Collapsed;
                        Mouse_Scoll_Stack_Details_Stack_Path_Textbox.Visibility = Visibility.Collapsed;

                        Mouse_Scoll_Stack_Details_Stack_Coordinates_xloc_Textbox.Text = current_action.action_data["x_loc"];
                        Mouse_Scoll_Stack_Details_Stack_Coordinates_yloc_Textbox.Text = current_action.action_data["y_loc"];
                        Mouse_Scroll_Stack_Details_Stack_ScrollLines_Textbox.Text = current_action.action_data["lines"];
                    }
                    else
                    {
                        // For any other target the whole details stack is collapsed, and the
                        // fields keep the empty text set above.
                        Mouse_Scoll_Stack_Menu_Button.Content = "Select";
                        Mouse_Scoll_Stack_Details_Stack.Visibility = Visibility.Collapsed;
                    }
            }

            // Each expected lowercase value maps to a capitalised button label, and any other
            // value, including a differently cased one, shows "Select".
            if ((current_action.action_data["scroll_dir"]).ToString() == "left")
            {
                Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Button.Content = "Left";
            }
            else if ((current_action.action_data["scroll_dir"]).ToString() == "right")
            {
                Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Button.Content = "Right";
            }
            else if ((current_action.action_data["scroll_dir"]).ToString() == "down")
            {
                Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Button.Content = "Down";
            }
            else if ((current_action.action_data["scroll_dir"]).ToString() == "up")
            {
                Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Button.Content = "Up";
            }
            else
            {
                Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Button.Content = "Select";
            }

            Click_Position_Wait_Time.Text = "0";
            Click_Position_Next_Action.Text = "0";

            // Both values come from the nested "next" entry of action_sucess and go into the
            // Click_Position text boxes, which this panel shares with the click settings.
            Click_Position_Wait_Time.Text = current_action.action_sucess["next"]["wait_time"].ToString();
            Click_Position_Next_Action.Text = current_action.action_sucess["next"]["next_action"].ToString();

            // Runs last, after the success fields are set, and receives the same action.
            Mouse_On_Failure(current_action);
        }
    }
}
