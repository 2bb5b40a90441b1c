/*
 * Turns pending recorded input into actions for the main window's action flow. The mouse method
 * hands a buffered click of one to three presses to mouse_click_json_create. The keyboard method
 * flushes any typed text, then fills a keystroke template with the buffered key actions and
 * appends it to the flow tree. Each method clears its pending flag first, so a repeat call records
 * nothing until new input sets the flag again.
 */
using Hardcodet.Wpf.TaskbarNotification;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Application = System.Windows.Application;
using Clipboard = System.Windows.Clipboard;
using ComboBox = System.Windows.Controls.ComboBox;
using Image = System.Windows.Controls.Image;
using File = System.IO.File;

namespace PeltaRio
{
    public partial class record_gui : Window
    {
        private void mouse_json_create()
        {
            if (mouse_json_status == 1)
            {
                mouse_json_status = 0;
                // Only click counts of 1, 2 or 3 produce an action; any other count is dropped,
                // but the flag is still cleared.
                if (number_of_time_click == 1)
                    mouse_click_json_create(last_x_pos, last_y_pos, 1, mouse_current_button_click);
                else if (number_of_time_click == 2)
                    mouse_click_json_create(last_x_pos, last_y_pos, 2, mouse_current_button_click);
                else if (number_of_time_click == 3)
                    mouse_click_json_create(last_x_pos, last_y_pos, 3, mouse_current_button_click);
            }
        }
        private void keyboard_json_create()
        {
            if (keyboard_json_status == 1)
            {
                keyboard_json_status = 0;
                // Typed text waits in normal_key_pressed and is stored as a final "type" step, so
                // it keeps its place after any earlier commands or presses.
                if (normal_key_press_status == 1)
                {
                    keybard_action.Add("type");
                    keyboard_value.Add(normal_key_pressed);
                    normal_key_pressed = "";
                    special_key_press_status = 1;
                    normal_key_press_status = 0;
                }
                dynamic keystroke_json = all_json_data.find_new_object("keystroke", "keyboard", "json");
                Process action_obj = new Process
                {
                    action_number = global_action_number,//set action number
                    action_name = (string)keystroke_json["type"],//set action name,
                    action_type = (string)keystroke_json["action"],//set action type
                    name_display = (string)robot_action_list.Get_action_relative_name(keystroke_json["action"].ToString()),//set action display name
                };
                // The number is bumped before it is used as next_action, so on success this action
                // hands over to whatever action is recorded next.
                global_action_number++;
                keystroke_json["on_success"]["next"]["next_action"] = global_action_number;//set action success link
                action_obj.action_sucess = keystroke_json["on_success"];// set action success data
                action_obj.action_failure = keystroke_json["on_failure"];//set action failure data
                // keybard_action and keyboard_value are parallel lists, so command_index moves on
                // every entry. keyboard_count holds entries only for "press" steps, so count_index
                // moves only there. For example, actions [command, press, type] with counts [2]
                // give the press step count 2.
                int command_index = 0, count_index = 0;
                JArray type_list = new JArray();
                foreach (string value in keybard_action)
                {
                    if (value == "command")
                    {
                        JObject temp = new JObject();
                        temp[value] = new JArray(keyboard_value[command_index]);
                        type_list.Add(temp);
                    }
                    else if (value == "press")
                    {
                        JObject temp = new JObject();
                        temp[value] = new JArray(keyboard_value[command_index], keyboard_count[count_index]);
                        type_list.Add(temp);
                        count_index++;

                    }
                    else if (value == "type")
                    {
                        JObject temp = new JObject();
                        temp[value] = new JArray(keyboard_value[command_index]);
                        type_list.Add(temp);
                    }
                    command_index++;
                }
                // The raw parallel arrays are stored alongside perform_actions, the combined list
                // built above.
                keystroke_json["data"]["action"] = keybard_action;//assign action data
                keystroke_json["data"]["value"] = keyboard_value;//assign value data
                keystroke_json["data"]["count"] = keyboard_count;//assign count data
                keystroke_json["data"]["perform_actions"] = type_list;//assign perform action data
                action_obj.action_data = keystroke_json["data"];//assign action data
                main_gui.action_flow_tree.Items.Add(action_obj);
                // Fresh arrays make the next keystroke group start empty.
                keybard_action = new JArray();//reset all data
                keyboard_value = new JArray();
                keyboard_count = new JArray();
            }

        }
    }
}
