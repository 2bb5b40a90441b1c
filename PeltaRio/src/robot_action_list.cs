/*
 * Turns robot JSON into lists of action entries for display. Get_action_list reads a robot file
 * and wraps each action of its first task list, asking Get_action_relative_name for a display
 * name. Both that lookup and action_list parse the shared action catalogue string held in
 * all_json_data, which must be set before either runs. action_list groups every catalogued action
 * under its group's g_type.
 */
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PeltaRio
{
    public class robot_action_list
    {

        /// <summary>
        /// Parses a fixed click-action template twice and builds local JSON objects, with no state
        /// visible to callers.
        /// </summary>
        public static void get_acurate_action()
        {
            Process test = new Process();
            dynamic actual_robo = /*language=json*/@"{
                'action_id': 0,
                'nm':'',
                'type': 'mouse_event',
                'action': 'click',
                'data': {
                                'target': '',
                  'type': ''
                }
               
              }";
            JObject action5 = JsonConvert.DeserializeObject(actual_robo);
            var action6 = (JObject)JsonConvert.DeserializeObject(actual_robo);

            var m_m_m = new JArray();
            var g = new JObject();
            g["press"] = new JArray("win",  "1");

            m_m_m.Add(g);
            var r = new JObject();
            r["type"] = new JArray("putty");
            m_m_m.Add(r);
            m_m_m.Add(g);
            var d = new JObject();
            d["hello"] = "hi";
            d["me"] = "to";
            d["try"] = "some";

        }
        public static string Get_action_relative_name(string action_type)
        {
            dynamic catalogue = JsonConvert.DeserializeObject((string)all_json_data.action_catalogue);
            dynamic display_name = null;


            // Groups are scanned in catalogue order and the first non-null match wins. Only the
            // first sub_type object of each group is checked, and the empty catch skips groups
            // that lack sub_type or whose entry cannot be indexed.
            foreach (var group in catalogue)
            {
                try
                {
                    display_name = group["sub_type"][0][action_type];
                    if (display_name != null)
                    {
                        break;
                    }
                }
                catch { }
            }


            // If no group lists action_type, null is returned.
            return (string)display_name;
        }
        public static ObservableCollection<Process> Get_action_list(string robot_loc)
        {
            ObservableCollection<Process> all_action = new ObservableCollection<Process>();
            dynamic robot_json;
            int i = 0;
            using (StreamReader r = new StreamReader(robot_loc))
            {
                robot_json = JsonConvert.DeserializeObject(r.ReadToEnd());
                //access robot data
                string robot_data = robot_json["robot"].ToString();

                // Only the first robot's first task list is read, so any other robots or task
                // lists are ignored.
                foreach (var a in robot_json["robot"][0]["tasklist"][0]["actionlist"])
                {
                    i++;
                    {
                        // The JSON "type" goes to action_name and "action" goes to action_type.
                        // For example, {"action_id":3,"type":"mouse_event","action":"click"} gives
                        // action_number 3, action_name "mouse_event" and action_type "click".
                        all_action.Add(new Process()
                        {
                            action_number = (int)a["action_id"],
                            action_name = (string)a["type"],
                            action_type = (string)a["action"],
                            name_display=robot_action_list.Get_action_relative_name(a["action"].ToString()),
                            action_data = a["data"],
                            action_sucess = a["on_success"],
                            action_failure = a["on_failure"]

                        });
                    }
                }



            }
            return all_action;
        }
        public static ObservableCollection<event_type> action_list()
        {
            dynamic catalogue = JsonConvert.DeserializeObject((string)all_json_data.action_catalogue);
            ObservableCollection<event_type> event_actions = new ObservableCollection<event_type>();
            event_type event_name = null;
            foreach (var group in catalogue)
            {
                event_name = new event_type();
                event_name.event_name = (string)group["g_type"];
               
                // Every property of every sub_type object becomes one entry, with its key as
                // action_type and its value as the display name. All entries in a group share that
                // group's a_type.
                foreach (var sub_type in group["sub_type"]) 
                {                   
                    foreach (var action in sub_type)
                    {
                        event_name.all_action.Add(
                            new Process()
                            {
                                action_type = (string)action.Name,
                                action_name = (string)group["a_type"],                                
                                name_display = (string)action.Value
                            }
                            );
                    }


                }
                event_actions.Add(event_name);
            }
            

            return event_actions;
        }

    }

}
