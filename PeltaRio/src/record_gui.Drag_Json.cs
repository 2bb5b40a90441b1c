/*
 * Records a mouse drag as an action: a drag template from all_json_data gets its next-action link,
 * elapsed wait and start and end coordinates, then is appended to the main window's action flow
 * tree.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using MouseKeyboardLibrary;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Ikc5.TypeLibrary;
using Hardcodet.Wpf.TaskbarNotification;

namespace PeltaRio
{
    public partial class record_gui : Window
    {
        void mouse_drag_json(int start_x, int start_y, int end_x, int end_y, String button)
        {

            Process action = new Process();
            dynamic json_obj = all_json_data.find_new_object("drag", "mouse_event", "json");
            action.action_number = global_action_number;
            
            action.action_name = json_obj["type"];
            action.action_type = json_obj["action"];
            action.name_display = robot_action_list.Get_action_relative_name(json_obj["action"].ToString());
            // Incrementing first links this action to the next one: action number 5 gives
            // next_action 6.
            global_action_number++;
            json_obj["on_success"]["next"]["next_action"] = global_action_number;
            // Elapsed seconds since time_delay.
            json_obj["on_success"]["next"]["wait_time"] = (DateTime.Now - time_delay).TotalSeconds;
            action.action_sucess = json_obj["on_success"];
            action.action_failure = json_obj["on_failure"];

            json_obj["data"]["target"] = "position";

            // Pairs hold start then end: a drag from (10,20) to (30,40) gives x_loc [10,30] and
            // y_loc [20,40].
            json_obj["data"]["x_loc"] = new JArray(start_x, end_x);
            json_obj["data"]["y_loc"] = new JArray(start_y, end_y);
            action.action_data = json_obj["data"];
            main_gui.action_flow_tree.Items.Add(action);

        }
    }
}
