using System;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;
using System.Windows.Interop;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using System.Runtime.CompilerServices;
using Microsoft.Win32;



namespace PeltaRio
{
    /// <summary>
    /// record_gui.xaml 的互動邏輯
    /// </summary>
    public partial class record_gui : Window
    {
        // 鼠標事件的執行
        private void mouse_click_json_create(int start_x, int start_y, int number_of_time_click, string button)
        {
            Process new_process = new Process();
            dynamic action = all_json_data.find_new_object("click", "mouse_event", "json");
            // The step keeps the number held before the increment below; reordering these
            // lines would shift every link by one.
            new_process.action_number = global_action_number;
            new_process.action_name = action["type"];
            new_process.action_type = action["action"];
            new_process.name_display = robot_action_list.Get_action_relative_name(action["action"].ToString());
            global_action_number += 1;
            // The incremented global_action_number becomes this step's next_action, so each
            // recorded step points at the number the following step will take.
            action["on_success"]["next"]["next_action"] = global_action_number;
            // Wait time is the seconds elapsed since time_delay, e.g. a click 1.5 s after the last
            // mark gives 1.5.
            action["on_success"]["next"]["wait_time"] = (DateTime.Now - time_delay).TotalSeconds;
            new_process.action_sucess = action["on_success"];
            new_process.action_failure = action["on_failure"];
            action["data"]["target"] = "position";
            action["data"]["x_loc"] = start_x;
            action["data"]["y_loc"] = start_y;

            // A click count other than 1, 2 or 3 leaves the template's type value unchanged.
            if (number_of_time_click == 1)
            {
                action["data"]["type"] = "single_click";
            }
            else if (number_of_time_click == 2)
            {
                action["data"]["type"] = "double_click";
            }
            else if (number_of_time_click == 3)
            {
                action["data"]["type"] = "triple_click";
            }
            // Button names are matched case-sensitively; any other name leaves the template's
            // button value as it was.
            if (button == "Left")
            {
                action["data"]["button"] = "left_button";
            }
            else if (button == "Right")
            {
                action["data"]["button"] = "right_button";
            }
            else if (button == "Middle")
            {
                action["data"]["button"] = "middle_button";
            }

            new_process.action_data = action["data"];
            main_gui.action_flow_tree.Items.Add(new_process);

        }

    }
}
