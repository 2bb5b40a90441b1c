/*
 * Turns a finished mouse-scroll recording into a scroll step. When a scroll is pending it clears
 * the flag, fills a scroll template with position, direction and line count, and appends the step
 * to the main window's action tree.
 */
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Threading;

namespace PeltaRio
{
	public partial class record_gui : Window
	{
		private void mouse_scroll_json()
		{
			// Acts only on a pending scroll, and clears the flag at once so a repeat call adds no
			// duplicate step.
			if (scroll_json_status == 1)
			{
				scroll_json_status = 0;
				Process process = new Process();
				dynamic data = all_json_data.find_new_object("scroll", "mouse_event", "json");
				process.action_number = global_action_number;
				process.action_name = data["type"];
				process.action_type = data["action"];
				process.name_display = robot_action_list.Get_action_relative_name(data["action"].ToString());
				global_action_number++;
				// Links this step to the next one recorded: if this step took number 4,
				// next_action becomes 5.
				data["on_success"]["next"]["next_action"] = global_action_number;
				// The wait is the number of seconds since scroll_time_count.
				data["on_success"]["next"]["wait_time"] = (DateTime.Now - scroll_time_count).TotalSeconds;
				process.action_sucess = data["on_success"];
				process.action_failure = data["on_failure"];
				data["data"]["target"] = "position";
				data["data"]["x_loc"] = last_x_pos;
				data["data"]["y_loc"] = last_y_pos;
				// The sign of the count picks the direction and its size gives the lines. A y
				// count of -3 gives down, 3 lines, and a y count of 0 gives up. An x count of 0
				// leaves scroll_dir and lines as the template had them.
				if (dirction_status == "y-dir")
				{
					if (y_scroll_count < 0)
					{
						data["data"]["scroll_dir"] = "down";
						data["data"]["lines"] = Math.Abs(y_scroll_count);
					}
					else if (y_scroll_count >= 0)
					{
						data["data"]["scroll_dir"] = "up";
						data["data"]["lines"] = Math.Abs(y_scroll_count);
					}
				}
				else if (dirction_status == "x-dir")
				{
					if (x_scroll_count < 0)
					{
						data["data"]["scroll_dir"] = "right";
						data["data"]["lines"] = Math.Abs(x_scroll_count);
					}
					else if (x_scroll_count > 0)
					{
						data["data"]["scroll_dir"] = "left";
						data["data"]["lines"] = Math.Abs(x_scroll_count);
					}
				}
				process.action_data = data["data"];
				main_gui.action_flow_tree.Items.Add(process);
			}
		}
	}
}
