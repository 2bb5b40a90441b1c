/*
 * Converts keyboard steps buffered in parallel JSON arrays into the action data of the last
 * recorded process, once per set of buffered steps. keyboard_json_create runs only when
 * keyboard_json_status is 1, and it resets that flag to 0. For "keystroke" or "type_on_image"
 * processes it starts from a fresh template taken from all_json_data and builds a perform_actions
 * list. Entry i of _keyboard_action is paired with entry i of each value array. The result goes
 * into Last_Process.action_data, and the buffers are then replaced with empty arrays.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Hardcodet.Wpf.TaskbarNotification;
using MsgBox;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Media;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Schema;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Converters;

using MouseKeyboardLibrary;

namespace PeltaRio
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
	public partial class MainWindow : Window
	{
		private void keyboard_json_create()
        {
            // The flag is cleared before any work is done, so a second call does nothing until the
            // flag is set to 1 again.
            if (keyboard_json_status == 1)
            {
                keyboard_json_status = 0;

                if (Last_Process.action_type == "keystroke")
                {
                    Process xProcess = new Process();
                    dynamic temp_data = all_json_data.find_new_object("keystroke", "keyboard", "json");
                    int i = 0;
                    JArray perform_actions = new JArray();

                    foreach (var single_value in _keyboard_action)
                    {
                        // Lowercasing makes the match ignore case. The saved "action" array keeps
                        // the original casing.
                        string action_item = ((string)single_value).ToLower();

                        if (action_item == "command")
                        {
                            JObject action_object = new JObject();
                            action_object[action_item] = new JArray(_keyboard_value[i]);
                            perform_actions.Add(action_object);
                        }
                        else if (action_item == "press")
                        {
                            JObject action_object = new JObject();
                            // A press keeps its repeat count, so actions ["Press","type"], values
                            // ["a","hi"] and counts [3,0] give
                            // [{"press":["a",3]},{"type":["hi"]}].
                            action_object[action_item] = new JArray(_keyboard_value[i], _keyboard_count[i]);
                            perform_actions.Add(action_object);
                        }
                        else if (action_item == "type")
                        {
                            JObject action_object = new JObject();
                            action_object[action_item] = new JArray(_keyboard_value[i]);
                            perform_actions.Add(action_object);
                        }

                        // The index still advances for an unrecognised action name, so later
                        // actions stay paired with their own values.
                        i++;
                    }
                    temp_data.data["action"] = _keyboard_action;
                    temp_data.data["value"] = _keyboard_value;
                    temp_data.data["count"] = _keyboard_count;
                    temp_data.data["perform_actions"] = perform_actions;
                    Last_Process.action_data = temp_data.data;
                    // The buffers are replaced with new arrays, not cleared, so the arrays just
                    // stored keep their items.
                    _keyboard_action = new JArray();
                    _keyboard_value = new JArray();
					_keyboard_count = new JArray();

				}
                else if (Last_Process.action_type == "type_on_image")
                {
                    Process xProcess = new Process();
                    dynamic temp_data = all_json_data.find_new_object("type_on_image", "keyboard", "json");
                    int i = 0;
                    JArray perform_actions = new JArray();

                    foreach (var single_value in _keyboard_action)
                    {
                        string action_item = ((string)single_value).ToLower();

                        JObject action_object = new JObject();
                        // Each of _keyboard_value, _keyboard_path, _keyboard_xloc and
                        // _keyboard_yloc must have an entry at index i, or the JArray indexer
                        // throws.
                        action_object[action_item] = new JArray(_keyboard_value[i], _keyboard_path[i], _keyboard_xloc[i], _keyboard_yloc[i]);
                        perform_actions.Add(action_object);

                        i++;
                    }
                    temp_data.data["perform_actions"] = perform_actions;
                    Last_Process.action_data = temp_data.data;
                    _keyboard_action = new JArray();
                    _keyboard_value = new JArray();
                    _keyboard_path = new JArray();
                    _keyboard_xloc = new JArray();
                    _keyboard_yloc = new JArray();
                }
            }
        }
    }
}
