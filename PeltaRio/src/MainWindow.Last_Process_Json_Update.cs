/*
 * Copies what the user entered in the editor panels for the latest step into that step's data,
 * then moves the workflow on. A counter is raised on every call, and nothing else runs until it
 * passes 1. Dispatch goes first on Last_Process.action_name and then on action_type. Mouse,
 * datetime, application, terminal and wait values are written straight into
 * Last_Process.action_data as strings or JArrays, while keyboard rows are gathered into shared
 * JArray fields before keyboard_json_create is called. Each recognised action_name ends by calling
 * Advance and then on_failure, passing the failure panel for that family of actions.
 */
using System;
using System.Windows;
using System.IO.Compression;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Threading;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MouseKeyboardLibrary;
using Hardcodet.Wpf.TaskbarNotification;

namespace PeltaRio
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Reads WPF control properties directly, so it has to run on the thread that owns those
        /// controls.
        /// </summary>
        private void Last_Process_Json_Update()
        {
            // The counter rises even on calls that do nothing else, so the body is skipped while
            // it is 1 or less; starting from 0, the first call leaves it at 1 and returns, and the
            // second reaches 2 and runs.
            i = i + 1;
            if (i > 1)
            {
                // Names are compared exactly and case-sensitively, so an unmatched action_name
                // skips every branch, and neither Advance nor on_failure is called.
                if (Last_Process.action_name == "keyboard")
                {
                    if (Last_Process.action_type == "keystroke")
                    {
                        TextBox __keys_textbox = new TextBox();
                        Grid __keys_grid = new Grid();
                        Menu __keys_menu = new Menu();
                        MenuItem __keys_item = new MenuItem();
                        // The foreach casts each direct child of the panel to StackPanel, so a
                        // child of any other type throws InvalidCastException. Rows are read top
                        // to bottom, and each row appends to the shared lists in that order.
                        foreach (StackPanel stack in Keyboard_Keystroke_Stackpanel.Children)
                        {
                            // Reset for each row, so in every row the first TextBox is the key
                            // value, the second is the count, and any further boxes are ignored.
                            int textbox_index = 0;
                            foreach (dynamic ctrl in stack.Children)
                            {
                                // Matches on the full runtime type name, so a control of a class
                                // derived from Grid, Menu or TextBox is not picked up by these
                                // checks.
                                if (ctrl.GetType().ToString() == "System.Windows.Controls.Grid")
                                {
                                    Grid temp_grid = (Grid)ctrl;
                                    foreach (dynamic ctrl2nd in temp_grid.Children)
                                    {
                                        if (ctrl2nd.GetType().ToString() == "System.Windows.Controls.Menu")
                                        {
                                            Menu temp_menu = (Menu)ctrl2nd;
                                            // Every item in a row's menu adds its header text, so
                                            // a menu with two items adds two entries to
                                            // _keyboard_action while the same row still adds only
                                            // one value.
                                            foreach (dynamic item in temp_menu.Items)
                                            {
                                                _keyboard_action.Add(item.Header.ToString());
                                            }
                                        }
                                    }
                                }
                                if (ctrl.GetType().ToString() == "System.Windows.Controls.TextBox")
                                {
                                    __keys_textbox = (TextBox)ctrl;
                                    if (textbox_index == 0)
                                    {
                                        _keyboard_value.Add(__keys_textbox.Text);
                                    }
                                    else if(textbox_index == 1)
                                    {
                                        // For example, a row with boxes "a" and "3" adds "a" to
                                        // _keyboard_value and "3" to _keyboard_count; a row with
                                        // only one box adds nothing here, so later counts sit one
                                        // position behind their values.
                                        _keyboard_count.Add(__keys_textbox.Text);
                                    }
                                    textbox_index++;
                                }
                            }
                        }
                    }
                    else if(Last_Process.action_type == "type_on_image")
                    {
                        TextBox __type_textbox = new TextBox();
                        Grid __type_grid = new Grid();
                        Menu __type_menu = new Menu();
                        MenuItem __type_item = new MenuItem();
                        // Same row walk as the keystroke branch, with the first TextBox read as
                        // the image path and the second as the text.
                        foreach (StackPanel stack in Keyboard_Type_On_Image_Stackpanel.Children)
                        {
                            int textbox_index = 0;
                            foreach (dynamic ctrl in stack.Children)
                            {
                                if (ctrl.GetType().ToString() == "System.Windows.Controls.Grid")
                                {
                                    Grid temp_grid = (Grid)ctrl;
                                    foreach (dynamic ctrl2nd in temp_grid.Children)
                                    {
                                        if (ctrl2nd.GetType().ToString() == "System.Windows.Controls.Menu")
                                        {
                                            Menu temp_menu = (Menu)ctrl2nd;
                                            foreach (dynamic item in temp_menu.Items)
                                            {
                                                _keyboard_action.Add(item.Header.ToString());
                                            }
                                        }
                                    }
                                }
                                if (ctrl.GetType().ToString() == "System.Windows.Controls.TextBox")
                                {
                                    __type_textbox = (TextBox)ctrl;
                                    if (textbox_index == 0)
                                    {
                                        // The image path is stored exactly as typed, with no
                                        // lowercasing.
                                        _keyboard_path.Add(__type_textbox.Text);
                                    }
                                    else if (textbox_index == 1)
                                    {
                                        _keyboard_value.Add(__type_textbox.Text);
                                    }
                                    textbox_index++;
                                }
                                // Only this branch looks for a WrapPanel inside a row, because
                                // this is where the x and y boxes for the type-on-image action
                                // sit.
                                if(ctrl.GetType().ToString() == "System.Windows.Controls.WrapPanel")
                                {
                                    WrapPanel temp_wrap = (WrapPanel)ctrl;
                                    // Within the WrapPanel the first TextBox is x and the second
                                    // is y, and this counter is separate from textbox_index, so
                                    // coordinate boxes do not shift the value and path slots.
                                    int index_text = 0;
                                    foreach (dynamic ctrl3rd in temp_wrap.Children)
                                    {
                                        if (ctrl3rd.GetType().ToString() == "System.Windows.Controls.TextBox")
                                        {
                                            if (index_text == 0)
                                            {
                                                // ctrl3rd is dynamic, so Text is resolved at run
                                                // time; for example, boxes holding "120" and "45"
                                                // add "120" to _keyboard_xloc and "45" to
                                                // _keyboard_yloc.
                                                _keyboard_xloc.Add(ctrl3rd.Text);
                                            }
                                            else if (index_text == 1)
                                            {
                                                _keyboard_yloc.Add(ctrl3rd.Text);
                                            }
                                            index_text++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Runs for every keyboard action_type, including any that neither branch above
                    // handles, and only after the lists have been filled; Advance and on_failure
                    // follow it.
                    keyboard_json_create();
                    Advance();
                    on_failure(Keyboard_On_Failure);
                }
                else if(Last_Process.action_name == "mouse_event")
                {
                    // Each mouse branch reads its own panel, but all of them write the same
                    // target, x_loc, y_loc and optional path keys.
                    if(Last_Process.action_type == "click")
                    {
                        string temp_targetAction = Mouse_Click_Stack_Menu_Button.Content.ToString();

                        string temp_path = Mouse_Click_Stack_Details_Stack_Path_Textbox.Text;
                        // Coordinates are kept as text and only lowercased, never parsed, so a
                        // non-numeric entry is stored unchanged.
                        string temp_xloc = Mouse_Click_Stack_Details_Stack_Coordinates_xloc_Textbox.Text.ToLower();
                        string temp_yloc = Mouse_Click_Stack_Details_Stack_Coordinates_yloc_Textbox.Text.ToLower();
                        
                        string temp_clickType = Mouse_Click_Stack_Details_Stack_ButtonClick_Button.Content.ToString();
                        
                        string temp_holdType = Mouse_Click_Stack_Details_Stack_ButtonType_Button.Content.ToString();


                        Last_Process.action_data["target"] = temp_targetAction.ToLower();
                        Last_Process.action_data["x_loc"] = temp_xloc;
                        Last_Process.action_data["y_loc"] = temp_yloc;
                        // For example, a button label of "Left" becomes "left_button".
                        Last_Process.action_data["button"] = (temp_clickType.ToLower() + "_button").ToString();

                        // The label is lowercased before it is compared, so "Hold Down" becomes
                        // "hold_down" and "Release" becomes "release", while any other label, such
                        // as "Single", becomes "single_click".
                        if(temp_holdType.ToLower().ToString() == "hold down")
                        {
                            Last_Process.action_data["type"] = "hold_down";
                        }
                        else if(temp_holdType.ToLower().ToString() == "release")
                        {
                            Last_Process.action_data["type"] = "release";
                        }
                        else
                        {
                            Last_Process.action_data["type"] = (temp_holdType.ToLower() + "_click");
                        }
                        
                        // A path is written only for an image target; for any other target no path
                        // key is written here, and a value already under that key is left in
                        // place.
                        if(temp_targetAction.ToLower() == "image")
                        {
                            Last_Process.action_data["path"] = temp_path;
                        }
                    }
                    else if(Last_Process.action_type == "move")
                    {
                        string temp_targetAction = Mouse_Move_Stack_Menu_Button.Content.ToString();

                        string temp_path = Mouse_Move_Stack_Details_Stack_Path_Textbox.Text;
                        string temp_xloc = Mouse_Move_Stack_Details_Stack_Coordinates_xloc_Textbox.Text.ToLower();
                        string temp_yloc = Mouse_Move_Stack_Details_Stack_Coordinates_yloc_Textbox.Text.ToLower();


                        Last_Process.action_data["target"] = temp_targetAction.ToLower();
                        Last_Process.action_data["x_loc"] = temp_xloc;
                        Last_Process.action_data["y_loc"] = temp_yloc;

                        if(temp_targetAction.ToLower() == "image")
                        {
                            Last_Process.action_data["path"] = temp_path;
                        }
                    }
                    else if(Last_Process.action_type == "drag")
                    {
                        string temp_targetAction = Mouse_Drag_Stack_Menu_Button.Content.ToString();

                        // Path, x and y are each stored as a two-element array of from and to.
                        // Unlike the other mouse actions, the paths are lowercased too. For
                        // example, a from x of "10" and a to x of "300" give x_loc ["10","300"].
                        JArray temp_path = new JArray();
                        temp_path.Add(Mouse_Drag_Stack_Details_Stack_From_Path_Textbox.Text.ToLower());
                        temp_path.Add(Mouse_Drag_Stack_Details_Stack_To_Path_Textbox.Text.ToLower());
                        
                        JArray temp_xloc = new JArray();
                        temp_xloc.Add(Mouse_Drag_Stack_Details_Stack_From_Coordinates_xloc_Textbox.Text.ToLower());
                        temp_xloc.Add(Mouse_Drag_Stack_Details_Stack_To_Coordinates_xloc_Textbox.Text.ToLower());
                        
                        JArray temp_yloc = new JArray();
                        temp_yloc.Add(Mouse_Drag_Stack_Details_Stack_From_Coordinates_yloc_Textbox.Text.ToLower());
                        temp_yloc.Add(Mouse_Drag_Stack_Details_Stack_To_Coordinates_yloc_Textbox.Text.ToLower());


                        Last_Process.action_data["target"] = temp_targetAction.ToLower();
                        Last_Process.action_data["x_loc"] = temp_xloc;
                        Last_Process.action_data["y_loc"] = temp_yloc;

                        if(temp_targetAction.ToLower() == "image")
                        {
                            Last_Process.action_data["path"] = temp_path;
                        }
                    }
                    else if(Last_Process.action_type == "scroll")
                    {
                        // Scroll reads its direction from a button label and its line count from a
                        // text box, and the count is stored as lowercased text without being
                        // parsed.
                        string temp_targetAction = Mouse_Scoll_Stack_Menu_Button.Content.ToString();

                        string temp_path = Mouse_Scoll_Stack_Details_Stack_Path_Textbox.Text;
                        string temp_xloc = Mouse_Scoll_Stack_Details_Stack_Coordinates_xloc_Textbox.Text.ToLower();
                        string temp_yloc = Mouse_Scoll_Stack_Details_Stack_Coordinates_yloc_Textbox.Text.ToLower();

                        string temp_scroll_dir = Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Button.Content.ToString();
                        string temp_lines = Mouse_Scroll_Stack_Details_Stack_ScrollLines_Textbox.Text.ToLower();


                        Last_Process.action_data["target"] = temp_targetAction.ToLower();
                        Last_Process.action_data["x_loc"] = temp_xloc;
                        Last_Process.action_data["y_loc"] = temp_yloc;
                        Last_Process.action_data["scroll_dir"] = temp_scroll_dir.ToLower();
                        Last_Process.action_data["lines"] = temp_lines;

                        if (temp_targetAction.ToLower() == "image")
                        {
                            Last_Process.action_data["path"] = temp_path;
                        }
                    }

                    // Runs for any mouse action_type, including an unmatched one, and every mouse
                    // action reports failure through the same Mouse_Click_On_Failure panel.
                    Advance();
                    on_failure(Mouse_Click_On_Failure);
                }
                else if(Last_Process.action_name == "datetime")
                {
                    // Datetime ignores action_type. Only "complete datetime" is rewritten with an
                    // underscore; every other label is stored lowercased as it is, so a label with
                    // a space keeps that space.
                    string temp_action_name = DateTime_Stack_Button.Content.ToString().ToLower();
                    if (temp_action_name == "complete datetime")
                    {
                        Last_Process.action_data["type"] = "complete_datetime";
                    }
                    else
                    {
                        Last_Process.action_data["type"] = temp_action_name;
                    }
                    Advance();
                    on_failure(DateTime_On_Failure_Stack);
                }
                else if(Last_Process.action_name == "application")
                {
                    if(Last_Process.action_type == "launch_app")
                    {
                        // The application path is stored exactly as typed.
                        Last_Process.action_data["path"] = Launch_Application_Stack_Path_Textbox.Text;
                    }
                    else if(Last_Process.action_type == "window_operations")
                    {
                        // This writes a key named action_type inside action_data, which is
                        // separate from Last_Process.action_type. The side key is written only for
                        // "move", and any other operation leaves an existing side value untouched.
                        Last_Process.action_data["action_type"] = Windows_Operation_Stack_Menu_Button.Content.ToString().ToLower();
                        if(Windows_Operation_Stack_Menu_Button.Content.ToString().ToLower() == "move")
                        {
                            Last_Process.action_data["side"] = Windows_Operation_Stack_Move_To_Menu_Button.Content.ToString().ToLower();
                        }
                    }
                    Advance();
                    on_failure(Application_On_Failure_Stack);
                }
                else if(Last_Process.action_name == "terminal")
                {
                    if(Last_Process.action_type == "execute_command")
                    {
                        TextBox __args_textbox = new TextBox();
                        // Every TextBox in every row is appended in order, so cmd is one flat
                        // array across all rows with no grouping by row. The entries are added
                        // after anything _keyboard_value already holds.
                        foreach (StackPanel stack in Execute_Command_Stack.Children)
                        {
                            foreach (dynamic ctrl in stack.Children)
                            {
                                if (ctrl.GetType().ToString() == "System.Windows.Controls.TextBox")
                                {
                                    __args_textbox = (TextBox)ctrl;
                                    _keyboard_value.Add(__args_textbox.Text);
                                }
                            }
                        }
                        Last_Process.action_data["cmd"] = _keyboard_value;
                        // A new array takes the place of the shared one, so the next keyboard or
                        // terminal collection starts empty.
                        _keyboard_value = new JArray();
                    }
                    Advance();
                    on_failure(Terminal_On_Failure_Stack);
                }
                else if(Last_Process.action_name == "wait")
                {
                    // The wait time and the image path are stored as raw text; other wait
                    // action_types write nothing but still reach Advance and on_failure.
                    if (Last_Process.action_type == "wait")
                    {
                        Last_Process.action_data["time"] = WaitWait_Stack_Textbox.Text;
                    }
                    else if(Last_Process.action_type == "wait_for_image")
                    {
                        Last_Process.action_data["path"] = WaitForImage_Stack_Textbox.Text;
                    }
                    Advance();
                    on_failure(Wait_On_Failure_Stack);
                }

            }
        }

    }
}
